/*
 * Drives objects tagged toc while the mouse is held and this object's parent is named mouse4. On
 * press it aims them at the cursor and sets waving. While held it re-aims and re-sorts them each
 * time the cursor has moved more than 2 units. On release it clears waving. maysay is static, so
 * once it is set every instance runs the held branch.
 */
using UnityEngine;

public class itemCheck_2 : MonoBehaviour
{
	private string othertag;
	private bool conti;
	public int timeHit;
	public int maxHit;
	public static bool maysay;
	private bool isruning;
	public GameObject soundThis;
    private Vector3 otherPoint;

	void Start ()
	{
	}

    void Update()
    {
        // Within one Update the held branch runs before the press branch sets maysay, so on the
        // press frame only the press branch aims.
        if (maysay)
        {
            if (Input.GetMouseButton(0))
            {
                Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                mousePos.z = 0;
                // otherPoint starts at the origin and keeps the last processed cursor point; z is
                // zeroed so the distance is measured in the XY plane.
                if (Vector3.Distance(mousePos, otherPoint) > 2)
                {
                    otherPoint = mousePos;

                    GameObject[] list = GameObject.FindGameObjectsWithTag("toc");
                    foreach (GameObject toc in list)
                    {
                        if (toc != null)
                        {
                            float dis = Vector3.Distance(toc.transform.position, mousePos);
                            // Nearer objects draw in front: a distance of 0.5 gives order 0 and
                            // 3.7 gives -3, so objects within the same whole unit share an order.
                            toc.GetComponent<SpriteRenderer>().sortingOrder = -(int)(dis);

                            if (toc.GetComponent<toc>() != null)
                            {
                                toc.GetComponent<toc>().rotateToward2(mousePos);
                                toc.GetComponent<toc>().waving = true;
                            }
                        }
                    }
                }
            }
        }

        if (Input.GetMouseButtonDown(0))
        {
            if (this.transform.parent.name == "mouse4")
            {
                maysay = true;
                Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                mousePos.z = 0;
                GameObject[] list = GameObject.FindGameObjectsWithTag("toc");
                foreach (GameObject toc in list)
                {
                    if ((toc != null) && (toc.GetComponent<toc>() != null))
                    {
                        toc.GetComponent<toc>().rotateToward2(mousePos);
                        toc.GetComponent<toc>().waving = true;
                    }
                }
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            if (this.transform.parent.name == "mouse4")
            {
                maysay = false;

                GameObject[] list = GameObject.FindGameObjectsWithTag("toc");
                foreach (GameObject toc in list)
                    if ((toc != null) && (toc.GetComponent<toc>() != null))
                    {
                        toc.GetComponent<toc>().waving = false;
                    }
            }
        }
    }
}
