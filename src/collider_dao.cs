using UnityEngine;

public class collider_dao : MonoBehaviour {
	public GameObject icon;
	public GameObject[] chi;
	public int count = 0;
	public GameObject vetcat;
	public controll_nhanvat coltroll;
	public int intMouse = 0;
	public int intButton = 0;
	public int intMuiten = 0;
	// Use this for initialization
	void Start () {
		coltroll = GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
		chi = GameObject.FindGameObjectsWithTag("duongchi");
		count = chi.Length;
	}
	
	// Update is called once per frame
	void Update () {
		// Zero means every thread is cut; complete is scheduled once (not while one is pending) and
		// sets count to -1, which stops this check after the 0.1 s delay.
		if(count== 0 && !IsInvoking("complete")){
			Invoke("complete",0.1f);		
		}
	}
	void complete(){
		count = -1;
		icon.SetActive(true);
		coltroll.intMouse=intMouse;
		coltroll.intButton=intButton;
		coltroll.intMuiten=intMuiten;
		vetcat.SetActive(true);
		// The path eye_2/mat/thuocxoa must exist or this throws.
		Transform patchVetCat = GameObject.Find("eye_2").transform.FindChild("mat").FindChild("thuocxoa");
		patchVetCat.gameObject.SetActive(false);
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag=="duongchi"){
			if (!GetComponent<AudioSource>().isPlaying){
				GetComponent<AudioSource>().Play();
			}
			// Deactivating the thread removes it from later triggers, so each counts once.
			other.gameObject.SetActive(false);
			count--;
		}	
	}
}
