using UnityEngine;

/// <summary>
/// The star hint: when kt is raised it goes to the lit guide button's position, controll_nhanvat.taget.
/// </summary>
public class sao : MonoBehaviour {

	public static bool kt=false ;
	void Update(){
		if(kt==true){
			kt=false ;
			transform.position=controll_nhanvat.taget ;
		}
	}
}
