/*
 * When maskObj enters this trigger, plays the kinhnup sound, fades maskObj to full opacity and
 * sets the controller's intMouse to 0. Two seconds later it pauses this object's audio, shows
 * ban_vikhuan, hides kinh_vikhuan and sets intMouse to 6.
 */
using UnityEngine;

public class collider_vikhuan : MonoBehaviour {
    public GameObject ban_vikhuan, kinh_vikhuan, maskObj;
    public controll_nhanvat coltroll;
    public int intMouse,intButton;
    // Use this for initialization
    void Start () {
        coltroll = GameObject.FindGameObjectWithTag("body").GetComponent<controll_nhanvat>();
    }
	// Update is called once per frame
	void Update () {
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == maskObj.name)
        {
            GameObject obj = GameObject.Find("kinhnup");
            obj.GetComponent<AudioSource>().Play();
            iTween.FadeTo(maskObj, 1, 0);
            coltroll.intMouse = 0;
            Invoke("chamche", 2);
        } 
    }
    void chamche()
    {
        GetComponent<AudioSource>().Pause();
        ban_vikhuan.SetActive(true);
        kinh_vikhuan.SetActive(false);
        coltroll.intMouse = 6;
    }
}
