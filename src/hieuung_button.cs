using UnityEngine;
using System.Collections;

public class hieuung_button : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
    void OnMouseDown()
    {
        StartCoroutine(ScaleAndWait());
    }
    IEnumerator ScaleAndWait()
    {
        // Click feedback grows the object from half its scale back to full in 0.2 seconds.
        iTween.ScaleFrom(gameObject, new Vector3(transform.localScale.x/2, transform.localScale.y/2, 0), 0.2f);
        yield return new WaitForSeconds(0.5f);
   }
    // Update is called once per frame
    void Update () {
	
	}
}
