/*
 * Makes this object fully transparent at Start with a zero-length iTween fade.
 */
using UnityEngine;

public class load_lammo : MonoBehaviour {

	void Start () {
		iTween .FadeTo (gameObject, 0, 0 ) ;
	}
	void Update () {
	}
}
