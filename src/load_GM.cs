/*
 * Holds the shared intvatnuoi, intScene and intScene_next values and runs a button. Three seconds
 * after Start the button becomes clickable and shows its muiten child. A click plays sangtraitiep
 * on the body matching random_body_toc_mat.kieu_body and loads change_Scene 4 seconds later.
 */
using UnityEngine;

public class load_GM : MonoBehaviour {
	public GameObject[] vn ;
	public static int intvatnuoi ;
	public static int intScene=1 ;
	public static int intScene_next;
	public GameObject[] body ;
	public GameObject bacsy ;
	public int count ;
	public static bool kt = true ;
	void chamche1(){
		GetComponent<Collider2D>().enabled=true ;
		transform.FindChild("muiten").gameObject.SetActive(true);
	}
	void Start () {
		body = GameObject.FindGameObjectsWithTag("body");
		Invoke("chamche1",3) ;
		// Advances the scene number and wraps it. With intScene 3 and intScene_next 3, the value
		// becomes 4, so Random.Range picks 1 or 2, because its int upper bound is exclusive.
		intScene_next++ ;
		if( intScene_next > intScene)
		{
			intScene_next=Random.Range(1, intScene) ;
		}
	}
	void Update () {
	}
	void OnMouseDown () {
		GameObject nhacnen =GameObject.Find("nhacnen") ;
		nhacnen.GetComponent<AudioSource>().volume=1 ;
		Transform levelup = GameObject.Find("thanhbangdiem").transform.FindChild("levelup");
		levelup.gameObject.GetComponent<Collider2D>().enabled=false ;
		GetComponent<Collider2D>().enabled=false ;
		transform.FindChild("muiten").gameObject.SetActive(false);
		Invoke ("chamche",4) ;
		foreach (GameObject item in body) {
			if(item.name=="nhanvat_" + random_body_toc_mat.kieu_body)
			{
				item.GetComponent<Animator>().Play("sangtraitiep") ;
			}
		}
	}
	void chamche(){
		Application.LoadLevel("change_Scene") ;
	}
}
