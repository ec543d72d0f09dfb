using UnityEngine;

/// <summary>
/// Plays the medicine drop's sound when collider_lothuuoc raises kt.
/// </summary>
public class load_nhothuoc : MonoBehaviour {
	public static bool kt=false ;
	void Update () {
		if(kt==true){
			kt=false ;
			GetComponent<AudioSource>().Play();
		}
	}
}
