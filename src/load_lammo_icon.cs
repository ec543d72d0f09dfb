/*
 * Sets this icon to half opacity at Start; load_icon_level later raises icons up to intScene to
 * full.
 */
using UnityEngine;

public class load_lammo_icon : MonoBehaviour {
	void Start () {
		iTween .FadeTo (gameObject, .5f, 0 ) ;
	}
}
