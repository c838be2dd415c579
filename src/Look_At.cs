/*
 * Turns this object every frame to face the target's position.
 */
using UnityEngine;

public class Look_At : MonoBehaviour {
	public GameObject target;
	// Use this for initialization
	void Start () {
		
	}
	void Update () {
		if (target.gameObject != null) {
			transform.LookAt (target.transform.position);
		} 
	}
}
