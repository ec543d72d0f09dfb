/*
 * Counts the objects tagged collisionName at start and handles each one that enters this trigger
 * while flag is set: it plays the sound and the parent's "kim" animation, disables that object's
 * collider and clears lb_drag.kt. Half a second later setEnable drops the object under gravity and
 * counts it. At zero, complete passes settings to the body's controll_nhanvat and destroys the
 * tagged objects.
 */
using UnityEngine;

public class collider_kim_kep : MonoBehaviour {
	public GameObject icon;
	public string collisionName;
	public GameObject[] listObj;
	public int count;
	public controll_nhanvat control;
	public int intMouse;
	public int intButton;
	public bool flag = true;
	private Collider2D other;
	
	void Start () {
		control = GameObject.FindGameObjectWithTag ("body").GetComponent<controll_nhanvat> ();
		listObj = GameObject.FindGameObjectsWithTag (collisionName);
		count = listObj.Length;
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
		// Setting -1 stops Update from running complete and the destroy loop again each frame.
		count = -1;
		control.intMouse = intMouse;
		control.intButton = intButton;
		
		icon.SetActive (true);
		GameObject dau = GameObject.Find ("dau_");
		dau.GetComponent<Animator>().enabled = true;	
	}
	void OnTriggerStay2D (Collider2D other) {
		if (other.gameObject.tag == collisionName && flag) {
			lb_drag.kt = false;
			if(other.name == "dinh1"){
				control.intMuiten = 0;
			}
			if(!this.GetComponent<AudioSource>().isPlaying){
				this.GetComponent<AudioSource>().Play();
			}
			transform.parent.gameObject.GetComponent<Animator>().Play("kim");
			Invoke ("setEnable", 0.5f);
			// flag stays false until setEnable runs, so only one object is taken per half second.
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
		}
	}
}
