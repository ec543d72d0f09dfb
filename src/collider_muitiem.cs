/*
 * Handles the object named tag_name entering this collider. It disables that object's collider,
 * shows its child onghut, and keeps the object in i. Two seconds later the object is hidden. For
 * mouse1, chamtre sets intMouse and intMuiten to 11. Otherwise, complete copies the settings and,
 * when tag_name is diem_1, swaps dau_beo for dau_chuan.
 */
using UnityEngine;

public class collider_muitiem : MonoBehaviour {
	public string tag_name;
	public GameObject dau_beo;
	public GameObject dau_chuan;
	public GameObject icon;
	public GameObject[] diem_chich;
	public GameObject i;
	public int count = 0;
	public controll_nhanvat coltroll;
	public int intMouse = 0;
	public int intButton = 0;
	public int intMuiten = 0;
	// Use this for initialization
	void Start () {
		coltroll = GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
		diem_chich = GameObject.FindGameObjectsWithTag("diem_chich");
		count = diem_chich.Length;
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
		i.SetActive(false);
		if(tag_name=="diem_1"){
			dau_beo.SetActive(false);
			dau_chuan.SetActive(true);
		}
		
	}
	void chamtre(){
		coltroll.intMouse=11;
		coltroll.intMuiten=11;
		i.SetActive(false);
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.name == tag_name){
			if(name == "mouse1"){
				Invoke("chamtre",2f);
			}
			else{
				Invoke("complete",2f);
			}
			// Both are zeroed straight away, and the delayed call sets them again.
			coltroll.intMuiten = 0;
			coltroll.intMouse=0;
			i = other.gameObject;
			other.gameObject.GetComponent<Collider2D>().enabled=false;
			other.transform.FindChild("onghut").gameObject.SetActive(true);
		}
	}
}
