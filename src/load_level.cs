/*
 * Handles menu buttons by switching on the clicked object's name. Each action plays a short iTween
 * ScaleFrom press effect and waits half a second. next_level buttons total the round's andiem
 * counters into diemcong and show the score board. done banks diemcong into tongdiem and returns
 * to select_nv.
 */
using UnityEngine;
using System.Collections;

public class load_level : MonoBehaviour {
	void Start () {
	}	
	void Update () {
	}
	IEnumerator WaitAndPlay()  
	{
		iTween .ScaleFrom(gameObject, new Vector3(0.25f,0.25f,0), 0.2f) ;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("select_nv") ;
	}
	IEnumerator WaitAndDone()  
	{
		iTween .ScaleFrom(gameObject, new Vector3(0.25f,0.25f,0), 0.2f) ;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("select_nv") ;
		// diemcong is added once and then zeroed along with every andiem counter, so a second done
		// adds nothing until a new round is scored.
		load_diem.tongdiem+=load_diem.diemcong ;
		GameObject nhacnen =GameObject.Find("nhacnen") ;
		nhacnen.GetComponent<AudioSource>().volume=1 ;
		load_diem.diemcong=0 ;
		load_diem.andiem1=0 ;
		load_diem.andiem2=0 ;
		load_diem.andiem3=0 ;
		load_diem.andiem4=0 ;
		load_diem.andiem5=0 ;
		load_diem.andiem6=0 ;
		load_diem.andiem7=0 ;
		load_diem.andiem8=0 ;
		load_diem.andiem9=0 ;
		load_diem.andiem10=0 ;
		load_diem.andiem11=0 ;
		load_diem.andiem12=0 ;
		load_diem.andiem13=0 ;
		load_diem.andiem14=0 ;
	}
	IEnumerator WaitAndBackToIntro()  
	{
		iTween .ScaleFrom(gameObject, new Vector3(0.5f,0.5f,0), 0.2f) ;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("intro") ;
	}
	IEnumerator WaitAndBackToSelect()  
	{
		iTween .ScaleFrom(gameObject, new Vector3(0.5f,0.5f,0), 0.2f) ;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("select_nv") ;
		load_diem.diemcong=0 ;
	}
	void cc()
	{
		GameObject nhacnen =GameObject.Find("nhacnen") ;
		nhacnen.GetComponent<AudioSource>().volume=1 ;
	}
	IEnumerator WaitAndShowScore()  
	{
		iTween .ScaleFrom(gameObject, new Vector3(0.3f,0.3f,0), 0.2f) ;
		yield return new WaitForSeconds(0.5f);
		// The background music is muted while the score board plays and turned back up by cc 5
		// seconds later.
		Invoke("cc", 5) ;
		GameObject nhacnen =GameObject.Find("nhacnen") ;
		nhacnen.GetComponent<AudioSource>().volume=0 ;
		// Recomputed rather than accumulated, so repeated clicks give the same value; for example
		// andiem1 6, andiem2 6 and andiem3 8 give 20.
		load_diem.diemcong = load_diem.andiem1 + load_diem.andiem2 + load_diem.andiem3 + load_diem.andiem4 
			+ load_diem.andiem5 + load_diem.andiem6 + load_diem.andiem7 + load_diem.andiem8 
				+ load_diem.andiem9 + load_diem.andiem10 + load_diem.andiem11 + load_diem.andiem12 
				+ load_diem.andiem13 + load_diem.andiem14 ;
		chaynhac_load.kt=true ;
		GameObject bangdiem = GameObject.Find("bangdiem") ;
		bangdiem.GetComponent<Animator>().Play("bangdiem") ;
		load_icon_level.kt_level = true ;
	}
	void OnMouseDown () {
		switch(this.name) {
		case "back":			
			// back destroys the music objects that play marked to survive loads. It goes to intro
			// from select_nv, and to select_nv from any other scene, where it also zeroes
			// diemcong.
			click_levelup.kt=true ;
			GameObject nhacnen =GameObject.Find("nhacnen") ;
			Destroy(nhacnen);
			GameObject music =GameObject.Find("music") ;
			Destroy(music);
			if(Application.loadedLevelName=="select_nv") {
				StartCoroutine(WaitAndBackToIntro());
			}
			else {
				StartCoroutine(WaitAndBackToSelect());
			}
			break;
		case "play":
			StartCoroutine(WaitAndPlay());
			load_icon_level.kt_level = true ;
			GameObject nhacnen1 =GameObject.Find("nhacnen") ;
			// DontDestroyOnLoad keeps these objects alive through the scene change.
			GameObject.DontDestroyOnLoad(nhacnen1);
			GameObject music1 =GameObject.Find("music") ;
			GameObject.DontDestroyOnLoad(music1);
			break;
		case "done":
			StartCoroutine(WaitAndDone());
			break;
		case "next_level1":
			StartCoroutine(WaitAndShowScore());
			break;
		case "next_level2":
			StartCoroutine(WaitAndShowScore());
			break;
		case "next_level3":
			StartCoroutine(WaitAndShowScore());
			break;
		case "next_level4":
			StartCoroutine(WaitAndShowScore());
			break;
		case "next_level5":
			StartCoroutine(WaitAndShowScore());
			break;
		case "next_level6":
			StartCoroutine(WaitAndShowScore());
			break;
		}
	}
}
