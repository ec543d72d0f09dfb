using UnityEngine;

/// <summary>
/// Plays its sound when the score board opens and raises kt.
/// </summary>
public class chaynhac_load : MonoBehaviour {
	public static bool kt=false ;
	void Update () {
		if(kt==true){
			kt=false ;
			GetComponent<AudioSource>().Play();
		}
	}
}
