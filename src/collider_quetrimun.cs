/*
 * Counts contacts with objects tagged collisionName. Each contact plays an animation and sound and
 * disables that object's collider. One second later, setEnable fades the object (for "mouse5") or
 * swaps its sprite, then decrements count. At zero, complete shows icon and copies the three int
 * settings into the controller on the "body" object. flag blocks new contacts until setEnable
 * runs.
 */
using UnityEngine;

public class collider_quetrimun : MonoBehaviour {
	public string collisionName;
	public GameObject[] listObj;
	public int count;
	public Sprite vetmun;
	public controll_nhanvat control;
	public int intMuiten;
	public int intMouse;
	public int intButton;
	public GameObject icon;
	// Use this for initialization
	void Start () {
		control=GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
		listObj = GameObject.FindGameObjectsWithTag(collisionName);
		// Three tagged objects mean three contacts before complete.
		count = listObj.Length;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}
	void complete(){
		icon.SetActive(true);
		// A count of -1 means later decrements never reach zero again.
		count=-1;
		control.intMuiten=intMuiten;
		control.intMouse=intMouse;
		control.intButton=intButton;
	}
	Collider2D other=null;
	public bool flag=true;
	void OnTriggerStay2D(Collider2D other){
		if (other.gameObject.tag == collisionName&&flag) {
			gameObject.GetComponent<Animator>().Play("quetrimundo");
			GetComponent<AudioSource>().Play();
			if(other.name=="mundo1"){
				control.intMuiten=0;
			}
			Invoke("setEnable",1);
			flag=false;
			// Disabling the collider keeps an object from being counted twice.
			other.gameObject.GetComponent<Collider2D>().enabled=false;
			this.other=other;
		}
	}
	public void setEnable(){
		if(!flag){
			if(other.name=="mundo1"){
				control.intMuiten=0;
			}
			flag=true;
			if(this!=null){
				Animator anim=GetComponentInParent<Animator>();
				if(anim!=null){
					anim.Play("dungyen");
				}
			}
			if(name=="mouse5"){
				controll_nhanvat.MaskOpacity(other.gameObject,0f, 0.5f);
			}else{
				other.gameObject.GetComponent<SpriteRenderer> ().sprite = vetmun;
			}
			count--;
			if (count == 0) {
				complete ();
			}
		}

	}
}
