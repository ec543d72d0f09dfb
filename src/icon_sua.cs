/*
 * Handles clicks on item icons. A first click on dan, bong or vit adds 2 to load_diem.andiem2, and
 * a first click on sua_1, sua_2 or sua_3 adds 2 to andiem1. After any click the icon hides, its
 * twin under mouse appears and every icon in the group stops taking clicks until chamche,
 * scheduled 4 seconds later, reverses this. The static flags are shared by all icons and reset in
 * Start, so each item scores at most once per scene load.
 */
using UnityEngine;

public class icon_sua : MonoBehaviour {
	public GameObject close ;
	public GameObject mouse ;
	/// <summary>
	/// Static, so one flag per item is shared by every instance; true means that item has not
	/// scored yet.
	/// </summary>
	public static bool sua1 = true ;
	public static bool sua2 = true ;
	public static bool sua3 = true ;
	public static bool do1 = true ;
	public static bool do2 = true ;
	public static bool do3 = true ;
	public static bool kiemtra_sua;
	public static bool kiemtra_dochoi;
	public GameObject nhanvat ;

	void Start () {
		sua1 = true ;
		sua2 = true ;
		sua3 = true ;
		do1 = true ;
		do2 = true ;
		do3 = true ;
		nhanvat.GetComponent<Animator>().Play(load_GM.intvatnuoi+"_cmat") ;
	}
	void chamche(){
		nhanvat.GetComponent<Animator>().Play(load_GM.intvatnuoi+"_cmat") ;
		mouse.transform.FindChild(this.name).gameObject.SetActive(false);
		this.gameObject.SetActive(true);
		// Finds the group by the parent's name and turns every child's collider back on, so each
		// child needs a Collider2D.
		Transform icons = GameObject.Find(this.transform.parent.name).transform;
		foreach (Transform item in icons) {
			item.gameObject.GetComponent<Collider2D>().enabled=true ;
		}
	}
	void OnMouseDown () {
		if (this.name=="dan" && do1==true) {
			kiemtra_dochoi = true;
			do1 = false ;
			load_diem.andiem2+=2 ;
		}
		if (this.name=="bong" && do2==true) {
			kiemtra_dochoi = true;
			do2 = false ;
			load_diem.andiem2+=2 ;
		}
		if (this.name=="vit" && do3==true) {
			kiemtra_dochoi = true;
			do3 = false ;
			load_diem.andiem2+=2 ;
		}
		// From here every click does the same, whether or not it scored: the icon hides, its twin
		// under mouse appears and the whole group stops taking clicks.
		close.GetComponent<Collider2D>().enabled=false ;
		this.gameObject.SetActive(false);
		mouse.transform.FindChild(this.name).gameObject.SetActive(true);
		Transform icons = GameObject.Find(this.transform.parent.name).transform;
		foreach (Transform item in icons) {
			item.gameObject.GetComponent<Collider2D>().enabled=false ;
		}
		// The three sua icons also play a _uongsua state on nhanvat, for example 2_uongsua when
		// intvatnuoi is 2. Their first clicks add 2 each to andiem1, so at most 6.
		if (this.name=="sua_1" || this.name=="sua_2" || this.name=="sua_3") {
			kiemtra_sua = true ;
			nhanvat.GetComponent<Animator>().Play(load_GM.intvatnuoi+"_uongsua") ;
			if (this.name=="sua_1"  && sua1==true) {
				sua1 = false ;
				load_diem.andiem1+=2 ;
			}
			if (this.name=="sua_2" && sua2==true) {
				sua2 = false ;
				load_diem.andiem1+=2 ;
			}
			if (this.name=="sua_3" && sua3==true) {
				sua3 = false ;
				load_diem.andiem1+=2 ;
			}
		}
		Invoke("chamche",4) ;
	}
}
