/*
 * Clicking plays a sound and rotates the parent with iTween; one second later chamtre hides this
 * object, shows icon and copies intMouse, intButton and intMuiten into the controll_nhanvat on the
 * object tagged body.
 */
using UnityEngine;

public class click_kep : MonoBehaviour {
	public GameObject icon;

	public controll_nhanvat coltroll;
	public int intMouse;
	public int intButton;
	public int intMuiten;

	// Use this for initialization
	void Start () {
		coltroll=GameObject.FindGameObjectWithTag ("body").GetComponent<controll_nhanvat>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void chamtre(){
		gameObject.SetActive (false);
		icon.SetActive (true);
		coltroll.intMouse =intMouse ;
		coltroll.intButton =intButton ;
		coltroll.intMuiten =intMuiten ;
	}

	void OnMouseDown(){
		if(!GetComponent<AudioSource>().isPlaying){
			GetComponent<AudioSource>().Play();}
		iTween.RotateTo(transform.parent.gameObject,new Vector3(0,0,-15.58f),0.8f);

		// At one second, chamtre runs after the 0.8 second rotation has ended.
		Invoke("chamtre",1);

	}
}
