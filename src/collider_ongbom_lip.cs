/*
 * When the object named vetcat enters, this shows its child kimtiem and zeroes intMouse. A second
 * later it hides kimtiem, shows icon and copies the three settings. In level3, complete also fades
 * eye_2's child ban1 out and ban2 in with zero duration.
 */
using UnityEngine;

public class collider_ongbom_lip : MonoBehaviour {
	public GameObject i;
	public GameObject icon;
	public controll_nhanvat coltroll;
	public int intMouse = 0;
	public int intButton = 0;
	public int intMuiten = 0;
	// Use this for initialization
	void Start () {
		coltroll = GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void complete(){
		if(Application.loadedLevelName=="level3"){
			GameObject bg1 = GameObject.Find("eye_2").transform.FindChild("ban1").gameObject;
			iTween.FadeTo(bg1,0f,0f);
			GameObject bg2 = GameObject.Find("eye_2").transform.FindChild("ban2").gameObject;
			iTween.FadeTo(bg2,1f,0f);
		}
		icon.SetActive(true);
		coltroll.intMouse=intMouse;
		coltroll.intButton=intButton;
		coltroll.intMuiten=intMuiten;
		i.SetActive(false);
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.name=="vetcat"){
			i = other.transform.FindChild("kimtiem").gameObject;
			i.SetActive(true);
			coltroll.intMouse=0;
			Invoke("complete",1f);
		}
	}
}
