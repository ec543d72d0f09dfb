using UnityEngine;

public class collider_khanlau : MonoBehaviour {
	public GameObject icon;
	public GameObject maskObj;
	public int countCollision;
	public GameObject sao_mat;
	public int count = 0;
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
		// Turns the target's collider on while no wipe has been counted.
		if( count == 0){
			maskObj.GetComponent<Collider2D>().enabled=true;
		}
		// On reaching countCollision the cloth disables its own collider, so count cannot pass it;
		// this runs once, not while complete is pending, and complete sets countCollision to -1 so
		// this stops matching.
		if(count==countCollision && !IsInvoking("complete")){
			Invoke("complete",0.1f);
			GetComponent<Collider2D>().enabled=false;
			// Needs eye_1/body/mat with an Animator.
			Transform mat = GameObject.Find("eye_1").transform.FindChild("body").FindChild("mat");
			mat.gameObject.GetComponent<Animator>().Play("mat");
			sao_mat.SetActive(true);
		}
	}
	void complete(){
		countCollision = -1;
		icon.SetActive(true);
		coltroll.intMouse=intMouse;
		coltroll.intButton=intButton;
		coltroll.intMuiten=intMuiten;
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.name==maskObj.name){
			if (!GetComponent<AudioSource>().isPlaying){
				GetComponent<AudioSource>().Play();
			}
			count++;
		}
	}
}
