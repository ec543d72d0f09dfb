/*
 * Keeps active only the scene-tagged object named after load_GM.intScene_next;
 * FindGameObjectsWithTag finds active objects only, so all of them must start active.
 */
using UnityEngine;

public class load_change_scene : MonoBehaviour {
	public GameObject[] level ;
	void Start () {
		level = GameObject.FindGameObjectsWithTag("scene");
		foreach (GameObject item in level) {
			if(item.name==load_GM.intScene_next.ToString())
			{
				item.SetActive(true) ;
			}
			else
			{
				item.SetActive(false) ;
			}
		}
	}
	void Update () {
	}
}
