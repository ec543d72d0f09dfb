/*
 * An object named like maskObj entering the trigger plays a sound; 0.3 seconds later chamche
 * copies the three int values into controll_nhanvat, shows that object's sprite, disables its
 * collider and shows icon at full opacity, also enabling bang_bay's collider under parent mouse7.
 */
using UnityEngine;

public class collider_bangdan : MonoBehaviour {
	public GameObject icon;
	public GameObject maskObj;

	public controll_nhanvat coltroll;
	public int intMouse;
	public int intButton;
	public int intMuiten;
	public GameObject bang_bay;
	public GameObject i;
	// Use this for initialization
	void Start () {
		coltroll=GameObject.FindGameObjectWithTag ("body").GetComponent<controll_nhanvat>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void chamche(){
		
		coltroll.intMouse = intMouse;
		coltroll.intButton =intButton ;
		coltroll.intMuiten = intMuiten;
		i.GetComponent<SpriteRenderer>().enabled=true;
		i.GetComponent<Collider2D>().enabled=false;
		icon.SetActive (true);
		iTween.FadeTo(icon,1,0);
		if(transform.parent.name=="mouse7"){
			bang_bay.GetComponent<Collider2D>().enabled=true;
		}
	}
	
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.name==maskObj.name){
			if(!GetComponent<AudioSource>().isPlaying){
				GetComponent<AudioSource>().Play();}
			// i keeps the entered object so chamche can reach it after the delay.
			i=other.gameObject;
			Invoke("chamche",0.3f);
			
		}
	}

}
