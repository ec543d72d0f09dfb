/*
 * Tracks injections into points tagged diemchich2. count starts at the number of direct children
 * of the object named nepnhan. Each touch plays a sound, fades the point out, and moves kim_bom,
 * playing its animation, onto the object named after the point's first underscore. Two seconds
 * later, chamtre parks kim_bom and returns this object to its start position; on the last point,
 * complete finishes the step instead.
 */
using UnityEngine;

public class collider_bomsilicon : MonoBehaviour {
	public Sprite img_next;
	private Vector3 position_hutthuoc;
	public Vector3 toado;
	public GameObject kim_bom;
	public GameObject icon;
	public GameObject show;
	public GameObject button_close;
	public int count = 0;
	public controll_nhanvat coltroll;
	public int intMouse = 0;
	public int intButton = 0;
	public int intMuiten = 0;
	// Use this for initialization
	void Start () {
		// Saved here so chamtre can send the tool back after each injection.
		position_hutthuoc = transform.localPosition;
		coltroll = GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
		GameObject nepnhan = GameObject.Find("nepnhan");
		foreach (Transform child in nepnhan.transform) {
			count++;
		}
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
		kim_bom.SetActive(false);
		show.SetActive(true);
		GameObject next_level4 = GameObject.Find("next_level4");
		next_level4.GetComponent<SpriteRenderer>().sprite = img_next;

		button_close.SetActive(false);
	}
	void chamtre(){
		icon.SetActive(true);
		coltroll.intButton=6;
		kim_bom.GetComponent<Animator>().Play("dungyen");
		kim_bom.SetActive(false);
		transform.localPosition = position_hutthuoc;
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag=="diemchich2"){
			if (!GetComponent<AudioSource>().isPlaying){
				GetComponent<AudioSource>().Play();
			}
			count--;
			if(count!=0){
				Invoke("chamtre",2f);			
			}
			else{
				Invoke("complete",2f);
			}
			string[] parts = other.name.Split('_');
			// For a point named a_b this looks up b. A name without an underscore leaves parts[1]
			// out of range.
			GameObject target = GameObject.Find(parts[1]);
			toado = target.transform.localPosition;
			coltroll.intMouse = 0;
			iTween.FadeTo(other.gameObject,0,1f);
			other.gameObject.GetComponent<Collider2D>().enabled=false;
			kim_bom.SetActive(true);
			kim_bom.GetComponent<Animator>().Play("kimbom_silicon");
			kim_bom.transform.localPosition = toado;
			
		}
	}
}
