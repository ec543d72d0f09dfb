using UnityEngine;

/// <summary>
/// Marks each spot tagged collisionName with medicine. count drops on contact, not after the
/// one-second delay.
/// </summary>
public class collider_thuoctrimun : MonoBehaviour {
	public GameObject icon1;
	public GameObject icon2;
	public string collisionName;
	public GameObject[] listObj;
	public int count;
	public controll_nhanvat control;
	public int intMuiten;
	public int intMouse;
	public int intButton;
	public GameObject icon;
	// Use this for initialization
	void Start () {
		control=GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
		listObj = GameObject.FindGameObjectsWithTag(collisionName);
		count = listObj.Length;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Checked every frame; complete is scheduled once (not while one is pending), and it sets
		// count to -1, which stops this once complete has run.
		if(count==0 && !IsInvoking("complete")){
			Invoke("complete",0.3f);
		}
	}
	void complete(){
		icon.SetActive(true);
		count=-1;
		control.intMuiten=intMuiten;
		control.intMouse=intMouse;
		control.intButton=intButton;
		iTween.FadeTo(other.gameObject, 0, 2);
		icon1.SetActive(false);
		iTween.FadeTo(icon2, 1, 0);
	}
	Collider2D other=null;
	public bool flag=true;
	void OnTriggerStay2D(Collider2D other){
		if (other.gameObject.tag == collisionName&&flag) {
			// With 3 spots, the third touch makes count 0 and schedules complete instead of
			// setEnable. flag then stays false, so no later touch counts.
			count--;
			control.intMouse=0;
			other.transform.FindChild("thuoctri_munden").gameObject.SetActive(true);
			if(other.name=="thuoc1"){
				control.intMuiten=0;
			}
			if(count!=0)
			Invoke("setEnable",1);	else
					Invoke("complete",1);
			flag=false;
			other.gameObject.GetComponent<Collider2D>().enabled=false;
			this.other=other;
		}
	}
	public void setEnable(){
		if(!flag){
			flag=true;
			// other is the last spot touched. It fades out over 2 seconds and its medicine mark is
			// shown.
			iTween.FadeTo(other.gameObject, 0, 2);
			control.intMouse=3;
			other.transform.FindChild("vetthuoc").gameObject.SetActive(true);
		}
	}
}
