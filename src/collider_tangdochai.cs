/*
 * Counts the objects tagged collisionName as they touch this trigger. Each hit disables the
 * object's collider, lets it fall and decrements count. When count reaches zero, Update calls
 * complete, which passes intMouse and intButton to the controller, shows the icon and starts the
 * animator on dau_.
 */
using UnityEngine;

public class collider_tangdochai : MonoBehaviour {
    public string collisionName;
    public GameObject[] listObj;
    public GameObject icon;
    public int count;
    public controll_nhanvat control;
    public int intMouse;
    public int intButton;
    Collider2D other;

    void Start()
    {
        control = GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
        listObj = GameObject.FindGameObjectsWithTag(collisionName);
        count = listObj.Length;
    }

    
    void Update () {
        if (button_enabled.kt_nhactangdo == true)
        {
            button_enabled.kt_nhactangdo = false;
            GetComponent<AudioSource>().Play();
            Debug.Log("sample_user");
        }

        if(count == 0)
        {
            complete();
           foreach(GameObject obj in listObj)
            {
                Destroy(obj);
            }
        }
    }
    void complete()
    {
        // Setting count to -1 makes Update's zero check, complete and the Destroy loop all run
        // only once.
        count = -1;
        control.intMouse = intMouse;
        control.intButton = intButton;
        icon.SetActive(true);
        GameObject obj = GameObject.Find("dau_");
        obj.GetComponent<Animator>().enabled = true;
    }
    void OnTriggerStay2D(Collider2D other)
    
    {
        if (other.gameObject.tag == collisionName)
        {
            if (other.name == "long_7")
            {
               control.intMuiten = 0;
            }
            // Disabling the collider stops later stay callbacks from counting the same object
            // again.
            other.GetComponent<Collider2D>().enabled = false;
            other.GetComponent<Rigidbody2D>().gravityScale = 1 ;
            count--;
        }
    }
}
