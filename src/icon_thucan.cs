/*
 * Uses the same click pattern as icon_sua for another group of icons, scoring into
 * load_diem.andiem3. chao adds 3 on its first click and the five others add 1 each, so one scene
 * load can add at most 8.
 */
using UnityEngine;

public class icon_thucan : MonoBehaviour {
	public GameObject close ;
	public GameObject mouse ;
	public static bool tan1 = true ;
	public static bool tan2 = true ;
	public static bool tan3 = true ;
	public static bool tan4 = true ;
	public static bool tan5 = true ;
	public static bool tan6 = true ;
	public static bool kiemtra_thucan;
	public GameObject nhanvat ;
	
	void Start () {
		tan1 = true ;
		tan2 = true ;
		tan3 = true ;
		tan4 = true ;
		tan5 = true ;
		tan6 = true ;
	}
	void chamche1(){
		mouse.transform.FindChild(this.name).localScale = new Vector2(0,0) ;
		this.gameObject.SetActive(true);
	}
	void chamche(){
		Transform icons = GameObject.Find(this.transform.parent.name).transform;
		foreach (Transform item in icons) {
			item.gameObject.GetComponent<Collider2D>().enabled=true ;
		}
		nhanvat.GetComponent<Animator>().Play(load_GM.intvatnuoi+"_cmat") ;
		mouse.transform.FindChild(this.name).localScale = new Vector2(1,1) ;
		mouse.transform.FindChild(this.name).gameObject.SetActive(false);
	}
	void OnMouseDown () {
		// Set on every click, scored or not.
		kiemtra_thucan = true ;
		if (this.name=="chao" && tan1==true) {
			tan1 = false ;
			load_diem.andiem3 += 3 ;
		}
		if (this.name=="humberger" && tan2==true) {
			tan2 = false ;
			load_diem.andiem3 += 1 ;
		}
		if (this.name=="bimbim" && tan3==true) {
			tan3 = false ;
			load_diem.andiem3 += 1 ;
		}
		if (this.name=="banhkem" && tan4==true) {
			tan4 = false ;
			load_diem.andiem3 += 1 ;
		}
		if (this.name=="hoaqua" && tan5==true) {
			tan5 = false ;
			load_diem.andiem3 += 1 ;
		}
		if (this.name=="suong" && tan6==true) {
			tan6 = false ;
			load_diem.andiem3 += 1 ;
		}
		close.GetComponent<Collider2D>().enabled=false ;
		this.gameObject.SetActive(false);
		mouse.transform.FindChild(this.name).gameObject.SetActive(true);
		Transform icons = GameObject.Find(this.transform.parent.name).transform;
		foreach (Transform item in icons) {
			item.gameObject.GetComponent<Collider2D>().enabled=false ;
		}
		// Timeline for bimbim: at 0 s the group locks and _an plays. At 1 s chamche1 shrinks the
		// twin to scale 0 and shows the icon again. At 4 s chamche unlocks the group, restores
		// scale 1, hides the twin and plays _cmat. For chao this class schedules nothing, so the
		// icon stays hidden and the group stays locked.
		if (this.name!="chao") {
			Invoke("chamche",4) ;
			nhanvat.GetComponent<Animator>().Play(load_GM.intvatnuoi+"_an") ;
			Invoke("chamche1",1) ;
		}
	}
}
