/*
 * Destroys its object two seconds after Start if the object is still active itself then.
 */
using UnityEngine;

public class destroy_bo : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Invoke("chamche", 2);
    }
    void chamche()
    {
        if (this.gameObject.activeSelf == true)
        {
            Destroy(this.gameObject);
        }
    }
}
