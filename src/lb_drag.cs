/*
 * Drags the object with the mouse and keeps both the grab offset taken on press and the object's
 * screen depth, so it does not jump to the cursor. When the static kt is false, dragging is
 * blocked for every instance.
 */
using UnityEngine;

public class lb_drag : MonoBehaviour {

	public static bool kt=true ;
	private Vector3 screenPoint;
	private Vector3 offset;
	void OnMouseDown()
	{
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	}
	
	void OnMouseDrag()
	{
		if (kt==true) {
			Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
			transform.position = curPosition;
		}
	}
}
