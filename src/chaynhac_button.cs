/*
 * Clicking this object plays the AudioSource on the object named nhacnut.
 */
using UnityEngine;

public class chaynhac_button : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown () {
		GameObject nhacnut=GameObject.Find("nhacnut");
		nhacnut.GetComponent<AudioSource>().Play();
	}
}
