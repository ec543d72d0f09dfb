/*
 * Slides the logo to (0, 8) over 2 seconds, then enables its Animator at 2.1 seconds, after the
 * move has ended.
 */
using UnityEngine;

public class load_logo : MonoBehaviour {
	void Start () {
		iTween .MoveTo (gameObject, new Vector2(0,8), 2) ;
		Invoke("chamtre",2.1f) ;
	}
	void chamtre()
	{
		GetComponent<Animator>().enabled=true ;
	}
}
