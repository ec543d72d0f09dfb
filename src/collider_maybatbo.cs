using UnityEngine;
using System.Collections.Generic;

public class collider_maybatbo : MonoBehaviour {
	public Sprite img_chet_xanh;
	public Sprite img_chet_do;
	public int count = 0;
	public Sprite img_next;
	public GameObject next_level3_2;
	public GameObject icon;
	public controll_nhanvat coltroll;
	public int intMouse = 0;
	public int intButton = 0;
	public int intMuiten = 0;
	public GameObject bo;
	private Queue<GameObject> listBo = new Queue<GameObject>();
	// Use this for initialization
	void Start () {
		coltroll = GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
	}
	
	// Update is called once per frame
	void Update () {
		// Ten kills finish the stage; resetting count and deactivating this object keep it from
		// running again.
		if(count==10){
			count =0;
			coltroll.intMouse=0;
			coltroll.intMuiten=0;
			coltroll.intButton=0;
			gameObject.SetActive(false);
			icon.SetActive(true);
			next_level3_2.GetComponent<Animator>().enabled = true;
			next_level3_2.GetComponent<SpriteRenderer>().sprite = img_next;
			GameObject dau_ = GameObject.Find("dau_");
			dau_.GetComponent<Animator>().enabled = true;
			Invoke("chamche2",1f);
		}
	}
	/// <summary>
	/// Removes ban one second after the finish.
	/// </summary>
	void chamche2(){
		GameObject ban = GameObject.Find("ban");
		Destroy(ban);
	}
	void chamche(){
		Destroy(listBo.Dequeue());
	}
	void OnTriggerEnter2D(Collider2D other) {
		// Green and red bugs count the same; only the dead sprite differs. Each caught bug waits in
		// listBo, so each delayed chamche removes its own bug, even when two are caught within 0.5 s.
		if(other.gameObject.tag=="bo_xanh"){
			GetComponent<AudioSource>().Play();
			other.GetComponent<Animator>().enabled = false;
			other.GetComponent<SpriteRenderer>().sprite = img_chet_xanh;
			count++;
			Invoke("chamche",0.5f);
			bo = other.gameObject;
			listBo.Enqueue(bo);
			bo.GetComponent<Collider2D>().enabled=false;
		}
		if(other.gameObject.tag=="bo_do"){
			GetComponent<AudioSource>().Play();
			other.GetComponent<Animator>().enabled = false;
			other.GetComponent<SpriteRenderer>().sprite = img_chet_do;
			Invoke("chamche",0.5f);
			count++;
			bo = other.gameObject;
			listBo.Enqueue(bo);
			bo.GetComponent<Collider2D>().enabled=false;
		}
		
	}
}
