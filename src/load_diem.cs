/*
 * Draws score counters as digit sprites. The static counters last across scenes and are written by
 * the click scripts and load_level. In Update each instance uses its own object name to choose
 * which counter to draw into num1, num2 and num3. newSprite holds the digit images indexed 0 to 9,
 * so values must be non-negative.
 */
using UnityEngine;

public class load_diem : MonoBehaviour {
	public GameObject num1 ;
	public GameObject num2 ;
	public GameObject num3 ;
	public Sprite[] newSprite ;
	/// <summary>
	/// The running total, which load_level adds to when done is clicked.
	/// </summary>
	public static int tongdiem ;
	/// <summary>
	/// The sum of andiem1 to andiem14, which load_level sets when a next_level button is clicked.
	/// </summary>
	public static int diemcong ;
	public static int level=1;
	public static int levelup;
	/// <summary>
	/// Per-task scores: icon_sua adds to andiem1 and andiem2, and icon_thucan adds to andiem3.
	/// </summary>
	public static int andiem1;
	public static int andiem2;
	public static int andiem3;
	public static int andiem4;
	public static int andiem5;
	public static int andiem6;
	public static int andiem7;
	public static int andiem8;
	public static int andiem9;
	public static int andiem10;
	public static int andiem11;
	public static int andiem12;
	public static int andiem13;
	public static int andiem14;
	void Start () {
	}
	void Update () {
		// Recomputed every frame from level: level 1 gives 20 and level 3 gives 40.
		levelup=(level+1)*10 ;
		if(this.name=="andiem1")
		{
			changeSprite_andiem1();
		}
		if(this.name=="andiem2")
		{
			changeSprite_andiem2();
		}
		if(this.name=="andiem3")
		{
			changeSprite_andiem3();
		}
		if(this.name=="andiem4")
		{
			changeSprite_andiem4();
		}
		if(this.name=="andiem5")
		{
			changeSprite_andiem5();
		}
		if(this.name=="andiem6")
		{
			changeSprite_andiem6();
		}
		if(this.name=="andiem7")
		{
			changeSprite_andiem7();
		}
		if(this.name=="andiem8")
		{
			changeSprite_andiem8();
		}
		if(this.name=="andiem9")
		{
			changeSprite_andiem9();
		}
		if(this.name=="andiem10")
		{
			changeSprite_andiem10();
		}
		if(this.name=="andiem11")
		{
			changeSprite_andiem11();
		}
		if(this.name=="andiem12")
		{
			changeSprite_andiem12();
		}
		if(this.name=="andiem13")
		{
			changeSprite_andiem13();
		}
		if(this.name=="levelup")
		{
			changeSprite_diemlevelup();
		}
		if(this.name=="tongdiem")
		{
			changeSprite_tongdiem();
		}
		if(this.name=="diemcong")
		{
			changeSprite_diemcong();
		}
		if(this.name=="level")
		{
			changeSprite_level();
		}
	}
	/// <summary>
	/// Shows a single digit only; a value of 10 or more leaves the last drawn sprite in place. The
	/// other andiem methods and changeSprite_level follow the same rule.
	/// </summary>
	public void changeSprite_andiem1() {
		if(andiem1 < 10)
		{
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[andiem1] ;
		}
	}
	public void changeSprite_andiem2() {
		if(andiem2 < 10)
		{
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[andiem2] ;
		}
	}
	public void changeSprite_andiem3() {
		if(andiem3 < 10)
		{
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[andiem3] ;
		}
	}
	public void changeSprite_andiem4() {
		if(andiem4 < 10)
		{
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[andiem4] ;
		}
	}
	public void changeSprite_andiem5() {
		if(andiem5 < 10)
		{
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[andiem5] ;
		}
	}
	public void changeSprite_andiem6() {
		if(andiem6 < 10)
		{
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[andiem6] ;
		}
	}
	public void changeSprite_andiem7() {
		if(andiem7 < 10)
		{
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[andiem7] ;
		}
	}
	public void changeSprite_andiem8() {
		if(andiem8 < 10)
		{
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[andiem8] ;
		}
	}
	public void changeSprite_andiem9() {
		if(andiem9 < 10)
		{
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[andiem9] ;
		}
	}
	public void changeSprite_andiem10() {
		if(andiem10 < 10)
		{
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[andiem10] ;
		}
	}
	public void changeSprite_andiem11() {
		if(andiem11 < 10)
		{
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[andiem11] ;
		}
	}
	public void changeSprite_andiem12() {
		if(andiem12 < 10)
		{
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[andiem12] ;
		}
	}
	public void changeSprite_andiem13() {
		if(andiem13 < 10)
		{
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[andiem13] ;
		}
	}
	public void changeSprite_level() {
		if (level < 10) {
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[level] ;			
		}
	}
	/// <summary>
	/// Shows levelup only while level is below 4, that is up to 40. For example 30 splits into 3 on
	/// num1 and 0 on num2. At level 4 or more both digits are hidden.
	/// </summary>
	public void changeSprite_diemlevelup() {
		if (level < 4) {
			num2.SetActive(false);
			if (levelup < 10) {
				num1.GetComponent<SpriteRenderer>().sprite=newSprite[levelup] ;			
			}
			else if(levelup < 100)
			{
				int so1 = levelup/10 ;
				int so2 = levelup%10 ;		
				num2.SetActive(true);
				num1.GetComponent<SpriteRenderer>().sprite=newSprite[so1] ;	
				num2.GetComponent<SpriteRenderer>().sprite=newSprite[so2] ;	
			}
		}
		else
		{
			num1.SetActive(false);
			num2.SetActive(false);			
		}
	}
	
	public void changeSprite_diemcong() {
		// num2 is hidden first so that a one-digit value does not keep a stale second digit. At
		// 100 or more, num1 keeps its old sprite and num2 stays hidden.
		num2.SetActive(false);
		if (diemcong < 10) {
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[diemcong] ;			
		}
		else if(diemcong < 100)
		{
			int so1 = diemcong/10 ;
			int so2 = diemcong%10 ;		
			num2.SetActive(true);
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[so1] ;	
			num2.GetComponent<SpriteRenderer>().sprite=newSprite[so2] ;	
		}
	}
	
	public void changeSprite_tongdiem() {
		num3.SetActive(false);
		num2.SetActive(false);
		if (tongdiem < 10) {
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[tongdiem] ;			
		}
		else if(tongdiem < 100)
		{
			// Up to three digits go left to right on num1, num2 and num3; for example 347 gives
			// 347/100 = 3, 347%100/10 = 4 and 347%100%10 = 7.
			int so1 = tongdiem/10 ;
			int so2 = tongdiem%10 ;		
			num2.SetActive(true);
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[so1] ;	
			num2.GetComponent<SpriteRenderer>().sprite=newSprite[so2] ;	
		}
		else if(tongdiem < 1000)
		{
			int so1 = tongdiem/100 ;
			int so2 = tongdiem%100/10 ;	
			int so3 = tongdiem%100%10 ;	
			num2.SetActive(true);
			num3.SetActive(true);
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[so1] ;	
			num2.GetComponent<SpriteRenderer>().sprite=newSprite[so2] ;
			num3.GetComponent<SpriteRenderer>().sprite=newSprite[so3] ;	
		}
		else
		{
			// From 1000 upward the display saturates at 999.
			num2.SetActive(true);
			num3.SetActive(true);
			num1.GetComponent<SpriteRenderer>().sprite=newSprite[9] ;	
			num2.GetComponent<SpriteRenderer>().sprite=newSprite[9] ;
			num3.GetComponent<SpriteRenderer>().sprite=newSprite[9] ;	
		}
	}
}
