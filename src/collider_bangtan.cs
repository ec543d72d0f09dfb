using UnityEngine;

public class collider_bangtan : MonoBehaviour { 
	public Sprite img_next;
	public GameObject button_close;
	public controll_nhanvat control;
	
	public int intMouse;
	public int intButton;	
	private Collider2D other;
	public GameObject show;
	// Use this for initialization
	void Start () {
		control=GameObject.FindGameObjectWithTag ("body").GetComponent<controll_nhanvat>();
	}
	
	// Update is called once per frame
	void Update () {

	}
		
	void chamtre(){	
		show.SetActive (true);
		GameObject next = GameObject.Find ("next_level1");
		next.GetComponent<SpriteRenderer> ().sprite = img_next;
		button_close.SetActive (false);
	}
	
	/// <summary>
	/// Touching bang plays its sound, resets the cursor and shows the next stage two seconds later.
	/// Turning bang's collider off keeps the touch from counting again on every later frame.
	/// </summary>
	void OnTriggerStay2D(Collider2D other){
		if(other.name=="bang"){
			other.GetComponent<Collider2D>().enabled=false;
			other.gameObject.GetComponent<AudioSource>().Play();
			control.intMouse =0 ;
			iTween.FadeTo(other.gameObject,1,0);
			Invoke("chamtre",2);
		}
	}
	

}
