/*
 * When maskObj enters, this plays its sound, shows it at full opacity, starts its animator and
 * zeroes intMouse, then runs complete 1.5 s later. This object's name picks the ending. mouse11
 * and mouse5 swap eye1 for eye2. mouse3, mouse4, mouse8 and mouse88 keep maskObj visible. mouse88
 * puts off the settings and the eye swap by 3 s, going through chamche and then cc.
 */
using UnityEngine;

public class collider_kimtiem : MonoBehaviour {
	public GameObject icon;
	public GameObject maskObj;
	public controll_nhanvat coltroll;
	public int intMouse = 0;
	public int intButton = 0;
	public int intMuiten = 0;
	public GameObject eye1;
	public GameObject eye2;
	// Use this for initialization
	void Start () {
		coltroll = GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void complete(){
		if( name == "mouse11" || name == "mouse5"){
			eye1.SetActive(false);
			eye2.SetActive(true);
		}
		if(icon!=null){
			icon.SetActive(true);
		}
		if(name!="mouse3" && name!="mouse4" && name!="mouse8" && name!="mouse88"){
			maskObj.SetActive(false);
		}
		if(name =="mouse88"){
			Invoke("chamche",1f);
		}
		else{
			coltroll.intMouse=intMouse;
			coltroll.intButton=intButton;
			coltroll.intMuiten=intMuiten;
		}
	}
	void chamche(){
		Transform kep =  GameObject.Find("kep").transform;
		// Only the child named kep_mo stays active; every other child of kep is hidden.
		foreach(Transform e in kep){
			if(e.name == "kep_mo"){
				e.gameObject.SetActive(true);
			}
			else{
				e.gameObject.SetActive(false);
			}
		}
		Invoke("cc",2f);
		
	}
	void cc(){
		coltroll.intMouse=intMouse;
		coltroll.intButton=intButton;
		coltroll.intMuiten=intMuiten;
		eye1.SetActive(false);
		eye2.SetActive(true);
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.name==maskObj.name){
			if (!other.GetComponent<AudioSource>().isPlaying){
				other.GetComponent<AudioSource>().Play();
			}
			iTween.FadeTo(maskObj,1f,0f);
			maskObj.GetComponent<Animator>().enabled = true;
			coltroll.intMouse=0;
			Invoke("complete",1.5f);
		}
	}
}
