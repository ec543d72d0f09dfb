/*
 * Each time the static kt is raised, shows every child named after intScene_next and hides this
 * object 2 seconds later. kt is cleared at once, so each raise triggers this only once.
 */
using UnityEngine;

public class load_hopthoai : MonoBehaviour {

	public static bool kt=false ;
	void chamche(){
		this.gameObject.SetActive(false);
	}
	void Update(){
		if(kt==true){
			Invoke ("chamche",2) ;
			kt=false ;
			foreach (Transform item in transform) {
				if(item.name==load_GM.intScene_next.ToString())  
				{
					item.gameObject.SetActive(true);
				}
			}
		}
	}
}
