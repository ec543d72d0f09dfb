using UnityEngine;

/// <summary>
/// Swaps each touched spot's sprite to vetmun. Update finishes the step when count reaches 0.
/// </summary>
public class collider_trimun : MonoBehaviour {
	public string collisionName;
	public GameObject[] listObj;
	public int count;
	public Sprite vetmun;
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
		// complete is scheduled once (not while one is pending); it sets count to -1, which ends
		// this check once complete has run.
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
	}
	Collider2D other=null;
	public bool flag=true;
	void OnTriggerStay2D(Collider2D other){
		if (other.gameObject.tag == collisionName&&flag) {
			GetComponent<AudioSource>().Play();
			// flag stays false for one second, so only one spot is handled at a time.
			Invoke("setEnable",1);
			flag=false;
			other.gameObject.GetComponent<Collider2D>().enabled=false;
			this.other=other;
		}
	}
	public void setEnable(){
		if(!flag){
			flag=true;
			if(other.name=="munden2"){				
				control.intMuiten=0;
			}
			other.gameObject.GetComponent<SpriteRenderer> ().sprite = vetmun;
			// count drops only here, after the delay, so it reaches 0 one second after the last
			// touch.
			count--;
			
		}
		
	}
}
