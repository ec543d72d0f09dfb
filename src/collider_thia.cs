/*
 * Runs a three-bite feeding loop for a spoon. Touching batchao fills the spoon and enables mieng,
 * and touching mieng plays the eating animation and re-enables batchao, so the two colliders
 * alternate. After every third bite the spoon's parent is hidden and each child of icon_1 is shown
 * with its collider on.
 */
using UnityEngine;

public class collider_thia : MonoBehaviour {
    public GameObject close;
    public GameObject nhanvat;
    public GameObject mouse;
    public int count = 0;
    public GameObject mieng, batchao;
	// Use this for initialization
	void Start () {
	
	}	
	// Update is called once per frame
	void Update () {
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        // Dipping the spoon in the bowl fills it, turns the bowl off and re-enables the mouth so
        // the next bite can land.
        if(other.gameObject.name == "batchao")
        {
            other.GetComponent<Collider2D>().enabled = false;
            mieng.GetComponent<Collider2D>().enabled = true;
            this.transform.FindChild("miengchao").gameObject.SetActive(true);
        }
        if(other.gameObject.name == "mieng")
        {
            if (GetComponent<AudioSource>().isPlaying == false)
            {
                GetComponent<AudioSource>().Play();
            }
            // The animation state name is built from load_GM.intvatnuoi, so a value of 2 plays the
            // state named 2_an.
            nhanvat.GetComponent<Animator>().Play(load_GM.intvatnuoi+"_an");
            other.GetComponent<Collider2D>().enabled = false;
            batchao.GetComponent<Collider2D>().enabled = true;
            count++;
            this.transform.FindChild("miengchao").gameObject.SetActive(false);
            // count goes 1, 2, 3 across bites and is reset to 0 before the parent is hidden, so
            // the next round starts from zero.
            if (count == 3)
            {
                count = 0;
                this.transform.parent.gameObject.SetActive(false);
                Transform tran = GameObject.Find("icon_1").transform;
                foreach (Transform item in tran)
                {
                    item.gameObject.SetActive(true);
                    item.gameObject.GetComponent<Collider2D>().enabled = true;
                }
            }
            // One second later chamche switches the character to the matching _cmat state.
            Invoke("chamche", 1);
        }
    }
    void chamche()
    {
        nhanvat.GetComponent<Animator>().Play(load_GM.intvatnuoi+"_cmat");
    }
}
