/*
 * Fades maskObj step by step as it enters, moving from opacity fromToFade.x to fromToFade.y over
 * countCollision touches. Until the first touch, Update keeps the mask's collider on and its
 * opacity at x, and it sets the step size. After the last touch, this collider turns off and
 * complete copies the settings. It shows show only for mouse9 in level2 and mouse12 in level3.
 */
using UnityEngine;

public class collider_mask : MonoBehaviour {
	
	public GameObject icon;
	public GameObject maskObj;
	public int countCollision;
	public Vector2 fromToFade;
	public int count = 0;
	private float unitOpacity;
	public GameObject show;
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
		if( count == 0){
			maskObj.GetComponent<Collider2D>().enabled=true;
			controll_nhanvat.MaskOpacity(maskObj,fromToFade.x,0f);
			// Example: with x=1, y=0 and countCollision=4, the step is -0.25, so the touches set
			// the opacity to 0.75, 0.5, 0.25 and 0.
			unitOpacity = -(fromToFade.x-fromToFade.y)/countCollision;
		}
		// Runs once: not while complete is pending; complete then sets countCollision to -1.
		if(count==countCollision && !IsInvoking("complete")){
			Invoke("complete",0.1f);
			GetComponent<Collider2D>().enabled=false;
		}
	}
	void complete(){
		countCollision = -1;
		icon.SetActive(true);
		coltroll.intMouse=intMouse;
		coltroll.intButton=intButton;
		coltroll.intMuiten=intMuiten;
		if( name == "mouse9" && Application.loadedLevelName=="level2"){
			show.SetActive(true);
		}
		if(Application.loadedLevelName=="level3"&& name=="mouse12"){
			show.SetActive(true);
		}
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.name==maskObj.name){
			if (!GetComponent<AudioSource>().isPlaying){
				GetComponent<AudioSource>().Play();
			}
			count ++;
			controll_nhanvat.MaskOpacity(maskObj,fromToFade.x + count*unitOpacity,0.5f);
		}
			
	}
}
