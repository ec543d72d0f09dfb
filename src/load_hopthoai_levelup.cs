/*
 * Every frame shows only the child named after a scene number and hides the rest. The object named
 * hop-thoai_levelup uses intScene + 1 and any other uses intScene, so with intScene 2 it shows
 * child 3 or child 2.
 */
using UnityEngine;

public class load_hopthoai_levelup : MonoBehaviour {

	void Start () {
	}
	void Update () {
		if (this.name == "hop-thoai_levelup") {
			foreach (Transform item in transform) {
				if(item.name==(load_GM.intScene+1).ToString())
				{
					item.gameObject.SetActive(true);
				}
				else
				{
					item.gameObject.SetActive(false);
				}
			}
		}
		else
		{
			foreach (Transform item in transform) {
				if(item.name==load_GM.intScene.ToString())
				{
					item.gameObject.SetActive(true);
				}
				else
				{
					item.gameObject.SetActive(false);
				}
			}
		}
	}
}
