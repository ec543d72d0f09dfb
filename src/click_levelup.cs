/*
 * Each frame it reads static state in load_diem: at level 4 only the level_up child stays active
 * and the button goes idle, otherwise it plays levelup and takes clicks once tongdiem reaches
 * levelup. A qualifying click plays the unlock animation and increments load_diem.level and
 * load_GM.intScene.
 */
using UnityEngine;

public class click_levelup : MonoBehaviour {
	
	public static bool kt=true;
	public GameObject level;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(load_diem.level==4){
			// kt is static and this class never sets it back to true, so the button stays idle
			// from then on.
			kt=false;
			foreach(Transform item in transform){

				if(item.name=="level_up"){
					item.gameObject.SetActive(true);
				}
				else{
					item.gameObject.SetActive(false);
				}
				
				
			}	
			level.GetComponent<SpriteRenderer>().sortingOrder=5;
		}
		else{
			foreach(Transform item in transform){
				item.gameObject.SetActive(true);
			}		
			level.GetComponent<SpriteRenderer>().sortingOrder=0;
		}
		
		if(kt){
			if(load_diem.tongdiem>=load_diem.levelup){
				GetComponent<Animator>().Play("levelup");
				GetComponent<Collider2D>().enabled=true;
			}
			else{
				GetComponent<Animator>().Play("dungyen");
				GetComponent<Collider2D>().enabled=false;
			}		
		}
		else{
			GetComponent<Collider2D>().enabled=false;
			GetComponent<Animator>().Play("dungyen");
		}
	}
	
	
	void OnMouseDown(){	
		
		
		if(load_diem.tongdiem>=load_diem.levelup){
			GameObject unlock=GameObject.Find("unlock_level");
			unlock.GetComponent<Animator>().Play("bangdiem");
			load_diem.level++ ;
			load_GM.intScene++ ;
		}

	}
}
