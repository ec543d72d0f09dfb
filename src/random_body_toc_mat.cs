using UnityEngine;

/// <summary>
/// Picks the patient's look: kieu_body, one of the body kinds 1 to sokieu.
/// </summary>
public class random_body_toc_mat : MonoBehaviour {
	public static int kieu_body ;
	public int sokieu ;
	void Awake () {
		kieu_body=Random.Range(1,sokieu+1) ;
	}
}
