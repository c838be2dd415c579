using UnityEngine;

/// <summary>
/// Moves a NavMesh agent back and forth between two target points, so target_point needs at least
/// two entries. While Once is true it heads for the first point. Whenever it comes within 6 units
/// of a point, it is sent to the other one. TM holds the most recently started instance.
/// </summary>
public class TankMovement : MonoBehaviour {
	public GameObject[] target_point;
	public GameObject Turret;
	NavMeshAgent NavAgent;
	float dist=0,dist1=0;
	public static TankMovement TM;
	public bool Once = true;
	// Use this for initialization
	void Start () {
		TM = this;
		NavAgent = GetComponent<NavMeshAgent> ();
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Once == true) {
			NavAgent.SetDestination (target_point [0].transform.position);
		}
		dist = Vector3.Distance(transform.position,target_point[0].transform.position);
		dist1 = Vector3.Distance(transform.position,target_point[1].transform.position);
		if (dist < 6) {
			NavAgent.SetDestination (target_point [1].transform.position);
			Once = false;
		}
		if (dist1 < 6) {
			NavAgent.SetDestination (target_point [0].transform.position);
			Once = false;

		}
	}
}
