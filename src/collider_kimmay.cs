/*
 * Counts down the stitch points tagged duongchimay as they enter. Each touch plays that point's
 * sound, starts the animator of its child kim, and queues the point. A second later, chamtre hides
 * that kim and sets intMouse to m. When count reaches 0, complete runs 0.1 s after the last
 * chamtre; it copies the settings and swaps vetcat's sprite.
 */
using UnityEngine;
using System.Collections.Generic;

public class collider_kimmay : MonoBehaviour {
	public GameObject icon;
	public GameObject[] chi;
	public int count = 0;
	public GameObject i;
	/// <summary>
	/// Queue order matches Invoke order, so each chamtre hides the kim of the earliest point still
	/// pending, even when several are pending at once.
	/// </summary>
	private Queue<GameObject> listChi = new Queue<GameObject>();
	public GameObject vetcat;
	public Sprite vetcat_img;
	public controll_nhanvat coltroll;
	public int m = 0;
	public int intMouse = 0;
	public int intButton = 0;
	public int intMuiten = 0;
	// Use this for initialization
	void Start () {
		coltroll = GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
		chi = GameObject.FindGameObjectsWithTag("duongchimay");
		count = chi.Length;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void complete(){
		count = -1;
		icon.SetActive(true);
		coltroll.intMouse=intMouse;
		coltroll.intButton=intButton;
		coltroll.intMuiten=intMuiten;
		vetcat.GetComponent<SpriteRenderer>().sprite = vetcat_img;
	}
	void chamtre(){
		listChi.Dequeue().transform.FindChild("kim").gameObject.SetActive(false);
		coltroll.intMouse= m;
	}

	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag=="duongchimay"){
			if (!other.GetComponent<AudioSource>().isPlaying){
				other.GetComponent<AudioSource>().Play();
			}
			if(other.name=="2"){
				coltroll.intMuiten = 0;
			}
			i = other.gameObject;
			listChi.Enqueue(i);
			coltroll.intMouse = 0;
			iTween.FadeTo(other.gameObject,1,0f);
			other.transform.FindChild("kim").GetComponent<Animator>().enabled = true;
			count--;
			other.gameObject.GetComponent<Collider2D>().enabled=false;
			Invoke("chamtre",1f);
			if(count==0){
				Invoke("complete",1.1f);
			}
		}
	}
}
