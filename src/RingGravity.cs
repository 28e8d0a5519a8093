/*
 * On Awake, finds colliders within 20 units and, for those tagged Player or Monster, makes the
 * player manager or enemy controller pull toward a center with this gravity value.
 */
using UnityEngine;

public class RingGravity : MonoBehaviour {
	[SerializeField]
	private float gravity;
	
	private Collider[] colls;

	// Use this for initialization
	void Awake () {
		colls = Physics.OverlapSphere(transform.position, 20);
		
		for(int i=0; i<colls.Length; i++)
		{	if( colls[i].gameObject.CompareTag ("Player") || colls[i].gameObject.CompareTag("Monster") )
			{
				
				
				// Both branches use the world origin as the center, not this object's position.
				// Objects that enter the radius after Awake are not affected.
				if(colls[i].transform.GetComponent<Player_Manager>() != null)
				{
					Player_Manager.instance.goCenter = true;
					Player_Manager.instance.SetCenterGravity(gravity);
					Player_Manager.instance.SetCenterLocation(new Vector3(0,0,0));
				}
				else if(colls[i].transform.GetComponent<Enemy_Top_Controller>() != null)
				{
					colls[i].transform.GetComponent<Enemy_Top_Controller>().SetgoCenter ();
					colls[i].transform.GetComponent<Enemy_Top_Controller>().SetCenterGravity(gravity);
					colls[i].transform.GetComponent<Enemy_Top_Controller>().SetCenterLocation(new Vector3(0,0,0));
				}
			}
		}
	}
}
