using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Casts a 4-unit ray forward from this object every frame. On a hit with a collider tagged
/// Building, it sends Damage with 80 up the hit object's hierarchy and instantiates the impact
/// prefab at the hit point, turned to the surface normal. Start resets the static enemy count,
/// flags and counter and stores this instance in RCF. Completed passes level completion to
/// UI_Manager.
/// </summary>
public class RayCastFromRocket : MonoBehaviour {
			RaycastHit hit;
			public Transform impactprefab;
			public Transform explosion;
			public Transform pieces;
			public Text NumofEnemies;
			public static RayCastFromRocket RCF;
			public static bool Enemy_dead;
			float damage = 80f;
			public static int Enemy_Count=0;
	static bool IsEnable;
	static int temp;
	void Start () {
		RCF = this;
		Enemy_Count = 0;
		temp = 0;
		Enemy_dead = false;
		IsEnable = false;
	}
			
	// Update is called once per frame
		void Update () {
			Vector3 vec = transform.TransformDirection (Vector3.forward)*4;

			Debug.DrawRay (gameObject.transform.position, vec, Color.green);
			if (Physics.Raycast (gameObject.transform.position, vec, out hit, 4)) {
			if(hit.collider.tag == "Building"){
					print ("bbbbbbbbbbbbbb");
						hit.transform.SendMessageUpwards("Damage", damage,SendMessageOptions.DontRequireReceiver);

						GameObject impact=(Instantiate (impactprefab, hit.point, Quaternion.FromToRotation (Vector3.up, hit.normal)) as Transform).gameObject;
						Destroy(impact);
			}
		}
		}
			void Completed(){
				UI_Manager.UM.Level_Completed();
			}
}
