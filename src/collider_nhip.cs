/*
 * Works like a counter for objects tagged collisionName, but takes a fixed twelve hits instead of
 * the number found. Each hit plays the parent's "kim_nhip" animation and disables the hit object's
 * collider; half a second later setEnable drops it under gravity and decrements the count. At six,
 * the children of chan become hittable, chan fades in and tay fades out. At zero, complete passes
 * settings to the body's controll_nhanvat, hides "chan", shows the next-level sprite and destroys
 * the tagged objects.
 */
using UnityEngine;

public class collider_nhip : MonoBehaviour {
	public Sprite img_next;
	public GameObject tay;
	public GameObject chan;
	public GameObject icon;
	public GameObject next_level3;
	public string collisionName;
	public GameObject[] listObj;
	public int count;
	public controll_nhanvat control;
	public int intMouse;
	public int intButton;
	public int intMuiten;
	public bool flag = true;
	private Collider2D other;
	
	void Start () {
		control = GameObject.FindGameObjectWithTag ("body").GetComponent<controll_nhanvat> ();
		listObj = GameObject.FindGameObjectsWithTag (collisionName);
		// Fixed at 12 regardless of listObj.Length, so complete fires only after twelve counted
		// hits.
		count = 12;
	}
	void Update(){
		if (count == 0) {
			complete();
			foreach(GameObject i in listObj){
				Destroy(i);
			}
		}
	}
	void complete () {
		count = -1;
		control.intMouse = intMouse;
		control.intButton = intButton;
		control.intMuiten = intMuiten;
		
		GameObject chanObj = GameObject.Find ("chan");
		chanObj.SetActive (false);
		icon.SetActive (true);
		// Zero duration makes the fade-in to full opacity immediate.
		iTween.FadeTo (next_level3, 1f, 0f);
		next_level3.GetComponent<Animator>().enabled = true;
		next_level3.GetComponent<SpriteRenderer> ().sprite = img_next;
		// The "dau_" animator is started only in the scene named level3.
		if (Application.loadedLevelName == "level3") {
			GameObject dau = GameObject.Find ("dau_");
			dau.GetComponent<Animator>().enabled = true;	
		}
	}
	void OnTriggerStay2D (Collider2D other) {
		if (other.gameObject.tag == collisionName && flag) {
			if(other.name == "mongtay_3"){
				control.intMuiten = 0;
			}
			lb_drag.kt = false;
			if(!this.GetComponent<AudioSource>().isPlaying){
				this.GetComponent<AudioSource>().Play();
			}
			transform.parent.gameObject.GetComponent<Animator>().Play("kim_nhip");
			Invoke ("setEnable", 0.5f);
			flag = false;
			other.gameObject.GetComponent<Collider2D>().enabled = false;
			this.other = other;
		}
	}
	void setEnable () {
		if (!flag) {
			flag = true;
			if(this!=null){
				Animator anim = GetComponentInParent<Animator> ();
				if(anim != null) anim.Play ("dungyen");
			}
			other.gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;

			count--;
			lb_drag.kt = true;
			// Runs once, after the sixth hit (12 down to 6), switching the targets from tay to
			// chan.
			if(count == 6){
				foreach(Transform child in chan.transform){
					child.GetComponent<Collider2D>().enabled = true;
				}
				iTween.FadeTo (tay, 0f, 0f);
				iTween.FadeTo (chan, 1f, 0f);
			}
		}
	}
}
