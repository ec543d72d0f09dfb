/*
 * When the object named like maskObj enters, this disables that object's collider so it triggers
 * only once. It then shows the object's child kep and copies the three int settings into the
 * controll_nhanvat on the body-tagged object.
 */
using UnityEngine;

public class collider_kep : MonoBehaviour {

	public GameObject maskObj;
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
	}
	void complete(){
		coltroll.intMouse=intMouse;
		coltroll.intButton=intButton;
		coltroll.intMuiten=intMuiten;
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.name == maskObj.name){
			other.gameObject.GetComponent<Collider2D>().enabled=false;
			other.transform.FindChild("kep").gameObject.SetActive(true);
			complete();
		}
	}
}
