/*
 * When load_level raises kt_level, schedules chamche, which fades icon_1 through icon_<intScene>
 * under the object named icon to full opacity in zero time. The flag is cleared, so this runs once
 * per raise.
 */
using UnityEngine;

public class load_icon_level : MonoBehaviour {
	public static bool kt_level = true ;
	void chamche () {
		for (int a=1 ; a<=load_GM.intScene; a++) {
			Transform icon =GameObject.Find("icon").transform.FindChild("icon_"+a) ;
			iTween .FadeTo (icon.gameObject, 1, 0) ;
		}
	}
	void Update () {
		if (kt_level == true) {
			kt_level = false ;
			Invoke("chamche",0) ;
		}
	}
}
