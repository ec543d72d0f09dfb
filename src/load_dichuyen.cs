/*
 * Moves a character along its local right axis in two phases. While kt is true it walks, using
 * speed_ for nhanvat_bacsy and speed otherwise, until it enters a trigger named collider.
 * nhanvat_chamsoc and nhanvat_bacsy then swap sprite and clear kt; any other character stops,
 * unlocks next and shows its hop-thoai.
 */
using UnityEngine;

public class load_dichuyen : MonoBehaviour {
	public int speed ;
	public int speed_ ;
	public bool kt=true ;
	public Sprite img ;
	public GameObject vatnuoi ;
	public GameObject next ;
	void Start () {

	}
	void Update () {
		if(kt==true)
		{
			if(this.name=="nhanvat_bacsy")
			{
				transform.Translate(Vector3.right * speed_ * Time.deltaTime);
			}
			else if(this.name=="nhanvat_chamsoc")
			{
				transform.Translate(Vector3.right * speed * Time.deltaTime);
			}
			else
			{
				transform.Translate(Vector3.right * speed * Time.deltaTime);
			}
		}
		else
		{
			// nhanvat_bacsy pushes than_<intvatnuoi> along at sorting order -6 and loads
			// level<intScene_next> once x passes 17. Other characters move by speed_ and hide once
			// x drops below -17.
			if(this.name=="nhanvat_bacsy")
			{
				vatnuoi=GameObject.Find("than_"+load_GM.intvatnuoi) ;
				vatnuoi.transform.Translate(Vector3.right * speed * Time.deltaTime);
				vatnuoi.GetComponent<SpriteRenderer>().sortingOrder=-6 ;
				transform.Translate(Vector3.right * speed * Time.deltaTime);
				if(this.transform.position.x > 17f)
				{
					this.gameObject.SetActive(false);
					Application.LoadLevel("level"+load_GM.intScene_next);
				}
			}
			else
			{
				transform.Translate(Vector3.right * speed_ * Time.deltaTime);
				if(this.transform.position.x< -17f)
				{
					this.gameObject.SetActive(false);
				}
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D other){
		if(other.name=="collider")
		{
			// Disabled first, so this trigger is handled only once.
			GetComponent<Collider2D>().enabled=false ;
			if(this.name=="nhanvat_chamsoc" || this.name=="nhanvat_bacsy")
			{
				GetComponent<SpriteRenderer>().sprite=img;
				kt=false ;
			}
			else
			{
				speed = 0;
				next.GetComponent<Collider2D>().enabled=true ;
				next.transform.FindChild("muiten").gameObject.SetActive(true);
				GetComponent<AudioSource>().Play();
				this.transform.localScale =new Vector3(1,1,1) ;
				GetComponent<SpriteRenderer>().sortingOrder=0 ;
				this.transform.FindChild("hop-thoai").gameObject.SetActive(true);
				// Makes load_hopthoai show its dialog child and hide itself 2 seconds later.
				load_hopthoai.kt=true ;
			}
		}
	}
}
