/*
 * Gives this SpriteRenderer the sprite in dau named after kieu_body; with no match the sprite is
 * unchanged, and with several matches the last one wins.
 */
using UnityEngine;

public class load_dau : MonoBehaviour {

	public Sprite[] dau ;
		
	void Start () {
		foreach (Sprite item in dau) {
			if(item.name==random_body_toc_mat.kieu_body.ToString())
			{
				GetComponent<SpriteRenderer>().sprite=item ;
			}	
		}
	}
	void Update () {
	}
}
