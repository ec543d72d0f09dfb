/*
 * Counts down the objects tagged tag_name that enter this collider. When none remain, it shows
 * icon and copies its three int settings into the controll_nhanvat on the body-tagged object. For
 * mouse9 or mouse12 it also hides button_close and, a second later, shows show and swaps
 * button_next's sprite.
 */
using UnityEngine;

public class collider_boithuoc : MonoBehaviour {
	public GameObject button_next;
	public Sprite img_next;
	public GameObject icon;
	public GameObject[] maskObj;
	public int count = 0;
	public GameObject show;
	public controll_nhanvat coltroll;
	public string tag_name;
	public GameObject button_close;
	public int intMouse = 0;
	public int intButton = 0;
	public int intMuiten = 0;
	// Use this for initialization
	void Start () {
		coltroll = GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
		maskObj = GameObject.FindGameObjectsWithTag(tag_name);
		count = maskObj.Length;
	}
	
	// Update is called once per frame
	void Update () {
		// This fires once, because complete sets count to -1. If no object has the tag at Start,
		// it fires on the first frame.
		if(count == 0){
			complete();
		}
	}
	void complete(){
		count = -1;
		icon.SetActive(true);
		coltroll.intMouse=intMouse;
		coltroll.intButton=intButton;
		coltroll.intMuiten=intMuiten;
		if( name == "mouse9" || name == "mouse12"){
			Invoke("cc",1f);
			button_close.SetActive(false);
		}
	}
	void cc(){
		show.SetActive(true);
		button_next.GetComponent<SpriteRenderer>().sprite = img_next;
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag==tag_name){
			if (!GetComponent<AudioSource>().isPlaying){
				GetComponent<AudioSource>().Play();
			}
			// Disabling the object's collider stops that object from entering again and being
			// counted twice.
			other.gameObject.GetComponent<Collider2D>().enabled=false;
			iTween.FadeTo(other.gameObject,1,0.2f);
			count--;
		}
	}
}
