using UnityEngine;

public class Wheel1 : MonoBehaviour
{
	// Ось вращения
	public Vector3 Axis = Vector3.one;
	
	// Use this for initialization	
	void Start () { }

	void FixedUpdate()
	{
		// Axis is degrees per second on each axis, so Vector3.one turns one degree per second.
		transform.Rotate(Axis * Time.fixedDeltaTime);
	}	
}
