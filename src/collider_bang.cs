/*
 * At start it stores every object tagged vetthuong and counts them; each object tagged
 * collisionName that touches this trigger loses its collider, lowers count and shows its bang
 * child. At zero, complete passes intMouse and intButton to controll_nhanvat, shows icon, starts
 * the dau_ animator and adjusts level5 and level6.
 */
using UnityEngine;

public class collider_bang : MonoBehaviour {
	public Sprite img_next;
	public GameObject next_level3_3;
	public GameObject icon;
	public GameObject[] vetthuong;
	public string collisionName;
	public int count ;
 	public controll_nhanvat control;

	public int intMouse;
	public int intButton;
	private Collider2D other;
	// Use this for initialization
	void Start () {
		control=GameObject.FindGameObjectWithTag ("body").GetComponent<controll_nhanvat>();

		vetthuong=GameObject.FindGameObjectsWithTag ("vetthuong");
		count=vetthuong.Length ;
	}
	
	// Update is called once per frame
	void Update () {
		if(count==0){
			complete();
			// Resetting count to the number found at start keeps complete from running again on
			// the next frame.
			count = vetthuong.Length;
		}
	}
	
	void complete(){
		
		control.intMouse=intMouse;
		control.intButton=intButton;
		control.intMuiten=0;
		icon.SetActive (true);		
		if (Application.loadedLevelName == "level5") {
			Transform icon1=GameObject.Find ("icon").transform.FindChild ("icon1");
			icon1.gameObject.SetActive (false);
			
			Transform icon2 = GameObject.Find ("icon").transform.FindChild ("icon2");
			icon2.localScale = new Vector3 (1, 1, 1);
		}
		
		if(Application.loadedLevelName == "level6"){	
			next_level3_3.GetComponent<Animator>().enabled=true;
			next_level3_3.GetComponent<SpriteRenderer>().sprite=img_next;
		}

		GameObject dau = GameObject.Find ("dau_");
		dau.GetComponent<Animator> ().enabled = true;
	}
	
	void OnTriggerStay2D (Collider2D other){
		if(other.name =="vetthuong1"){
			control.intMuiten=0;
		}
		if(other.gameObject.tag ==collisionName) {
			// Disabling the collider stops the same object from being counted again on later
			// frames while it stays inside.
			other.gameObject.GetComponent<Collider2D>().enabled=false;
			count -- ;
			GameObject bang= GameObject.Find(other.name).transform.FindChild ("bang").gameObject;
			bang.SetActive (true);
		}
	}
}
