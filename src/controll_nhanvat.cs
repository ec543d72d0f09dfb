/*
 * Keeps at most one button, one mouse object and one muiten object active, chosen by index. Start
 * collects the objects by tag into static arrays, turns off every button's collider and animator,
 * hides all mouse and muiten objects and makes every mask transparent. Update then enables only
 * the button named button plus intButton and shows only mouse plus intMouse and muiten plus
 * intMuiten. Other scripts, such as the collider classes here, change these indices to move the
 * scene on.
 */
using UnityEngine;

public class controll_nhanvat : MonoBehaviour {
   /// <summary>
   /// These arrays are static, so they are shared across instances and refilled by each Start.
   /// </summary>
   public static GameObject[] listButton;
   public static GameObject[] listMuiten;
   public static GameObject[] listMouse;
   public static GameObject[] listMask;
   public static Vector3 taget;
   public int intButton, intMouse, intMuiten;
	// Use this for initialization
	void Start () {
        listButton =  GameObject.FindGameObjectsWithTag("button");
        listMask = GameObject.FindGameObjectsWithTag("mask");
        listMouse = GameObject.FindGameObjectsWithTag("mouse");
        listMuiten = GameObject.FindGameObjectsWithTag("muiten");
        foreach(GameObject item in listButton)
        {
            item.GetComponent<Collider2D>().enabled = false;
            item.GetComponent<Animator>().enabled = false;
        }
        foreach(GameObject item in listMouse)
        {
            item.SetActive(false);
        }
        foreach (GameObject item in listMuiten)
        {
            item.SetActive(false);
        }
        foreach (GameObject item in listMask)
        {
            MaskOpacity(item, 0, 0);
        }
	}
	
	// Update is called once per frame
	void Update () {
        foreach (GameObject item in listButton)
        {
            if(item.name == "button"+intButton)
            {
                item.GetComponent<Collider2D>().enabled = true;
                item.GetComponent<Animator>().enabled = true;
                // taget takes the active button's position, and sao.kt is raised on every frame
                // that a button matches.
                taget = item.transform.position;
                sao.kt = true;
            }
            else
            {
                item.GetComponent<Collider2D>().enabled = false;
                item.GetComponent<Animator>().enabled = false;
            }
        }
        foreach (GameObject item in listMouse)
        {
            // Matching is by name: intMouse 6 shows only mouse6, and an index with no match hides
            // them all.
            if ("mouse" + intMouse == item.name)
            {
                item.SetActive(true);
            }
            else
            {
                item.SetActive(false);
            }
        }
        foreach (GameObject item in listMuiten)
        {
            if ("muiten" + intMuiten == item.name)
            {
                item.SetActive(true);
            }
            else
            {
                item.SetActive(false);
            }
        }
    }
    public static void MaskOpacity(GameObject obj, float value, float time)
    {
        iTween.FadeTo(obj, value, time);
    }
}
