/*
 * Starts turret fire when this object comes within 20 units of PlayerJet and stops it beyond that
 * distance. The shared F3DTurret.FDT.isFiring flag makes Fire and Stop run only when the state
 * changes, not every frame.
 */
using UnityEngine;

public class GetActive : MonoBehaviour {
	public GameObject PlayerJet;
	private float distance;



	void Start () {
	
	}
	

	void Update () {
		
		distance = Vector3.Distance (transform.position, PlayerJet.transform.position);
		if (distance <= 20f) {


			if (!F3DTurret.FDT.isFiring) {
				F3DFXController.instance.Fire ();
				F3DTurret.FDT.isFiring = true;
			}


		} else {

			if (F3DTurret.FDT.isFiring) {
				F3DFXController.instance.Stop ();
				F3DTurret.FDT.isFiring = false;

			}

		}
	}
}
