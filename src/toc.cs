using UnityEngine;

/// <summary>
/// One hair strand: rotateToward2 turns it to point at a point; while waving it sways a little about
/// that direction, and rests on it when waving is false.
/// </summary>
public class toc : MonoBehaviour {
	public bool waving ;
	private float goc ;

	void Update () {
		if(waving==true){
			transform.eulerAngles=new Vector3(0,0,goc+10*Mathf.Sin(Time.time*10)) ;
		}
		else{
			transform.eulerAngles=new Vector3(0,0,goc) ;
		}
	}
	public void rotateToward2(Vector3 diem){
		Vector3 huong=diem-transform.position ;
		goc=Mathf.Atan2(huong.y,huong.x)*Mathf.Rad2Deg ;
		transform.eulerAngles=new Vector3(0,0,goc) ;
	}
}
