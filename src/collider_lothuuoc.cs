using UnityEngine;
using System.Collections.Generic;

public class collider_lothuuoc : MonoBehaviour {
	public GameObject icon;
	public GameObject Oother;
	private Queue<GameObject> listOther = new Queue<GameObject>();
	public string collisionName;
	/// <summary>
	/// Static, so all instances share one count; complete resets it to 0, and so does leaving the
	/// scene (OnDestroy), so a new visit starts from 0.
	/// </summary>
	public static int count = 0;
	public controll_nhanvat control;
	public int intMouse = 0;
	public int intButton = 0;
	private Collider2D other;
	// Use this for initialization
	void Start () {
		control = GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void complete(){
		count=0;
		control.intMouse=intMouse;
		control.intButton=intButton;
		icon.SetActive(true);
		listOther.Dequeue().SetActive(false);
		GameObject dau = GameObject.Find("dau_");
		dau.GetComponent<Animator>().enabled = true;
		
	}
	void OnDestroy(){
		count=0;
	}
	void chamche(){
		control.intMouse=2;
		listOther.Dequeue().SetActive(false);
	}
	/// <summary>
	/// Uses Stay, not Enter; disabling the collider right away keeps one spot from counting twice.
	/// </summary>
	void OnTriggerStay2D(Collider2D other) {
		if(other.gameObject.tag==collisionName){
			load_nhothuoc.kt=true;
			if(other.name=="mun2"){
				control.intMuiten=0;
			}
			Oother = other.gameObject;
			listOther.Enqueue(Oother);
			other.gameObject.GetComponent<Collider2D>().enabled=false;
			count++;
			control.intMouse = 0;
			// Finds the spot again by name, so spot names must be unique.
			GameObject thuoc = GameObject.Find(other.name).transform.FindChild("thuoc").gameObject;
			iTween.FadeTo(thuoc,1f,0f);
			// Three spots finish the step; earlier ones run chamche, which sets intMouse to 2.
			if(count == 3){
				Invoke("complete",1f);		
			}
			else{
				Invoke("chamche",1f);
			}
		}
		
	}
}
