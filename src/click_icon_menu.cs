/*
 * Handles clicks on icon menu buttons: close hides its panel and reopens icon_menu under icon,
 * while any other button shows check and opens the icon child that shares its own name.
 */
using UnityEngine;

public class click_icon_menu : MonoBehaviour {
	public bool kt1;
	public bool kt2;
	public bool kt3;
	public GameObject check;
	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown(){
		if(name=="close"){
			// Under icon_1 or icon_2 the grandparent, not the parent, is the panel hidden before
			// icon_menu is shown.
			if(transform.parent.name=="icon_1" || transform.parent.name=="icon_2"){
				transform.parent.parent.gameObject.SetActive (false);
				Transform menu=GameObject.Find ("icon").transform.FindChild("icon_menu");
				menu.gameObject.SetActive (true);
			}
			else{
				transform.parent.gameObject.SetActive (false);
				Transform menu=GameObject.Find ("icon").transform.FindChild("icon_menu");
				menu.gameObject.SetActive (true);
			}

		}
		else{
			check.SetActive (true);
			transform.parent.gameObject.SetActive (false);
			Transform menu=GameObject.Find ("icon").transform.FindChild(name);
			menu.gameObject.SetActive (true);
		}
	}
}
