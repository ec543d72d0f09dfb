using UnityEngine;

/// <summary>
/// A guide button (button1, button2 ...) that controll_nhanvat lights; a press hands its values to
/// the body, so its tool appears, and raises kt_nhactangdo for the clipper's sound.
/// </summary>
public class button_enabled : MonoBehaviour {
	public static bool kt_nhactangdo=false ;
	public controll_nhanvat coltroll;
	public int intMouse;
	public int intButton;
	public int intMuiten;

	void Start () {
		coltroll=GameObject.FindGameObjectWithTag ("body").GetComponent<controll_nhanvat>();
	}
	void OnMouseDown(){
		coltroll.intMouse =intMouse ;
		coltroll.intButton =intButton ;
		coltroll.intMuiten =intMuiten ;
		kt_nhactangdo=true ;
	}
}
