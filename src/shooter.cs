/*
 * Fires hitscan bursts along this object's forward direction. Fire_True shows the muzzle effect
 * and starts dofire, which casts projectilecount rays, plays the fire sound at a random pitch and
 * then waits fireRate seconds. Fire_false only hides the muzzle. Each ray that hits within range
 * on mask pushes any rigidbody it hits, sends Damage up the hierarchy and spawns an impact prefab.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class shooter : MonoBehaviour
{
    	public AudioSource fireAudioSource;
		public AudioClip fireSound;
		public Transform impactprefab;

		public int projectilecount = 3;
		public float inaccuracy = 0.1f;
		public float force = 500;
		public float damage =50;
		public float range = 100;
		public float fireRate = 0.3f;
		public LayerMask mask;
		private bool isfiring;
		public Transform muzzles;




   
   

		
		public void  Start (){
			
			muzzles.gameObject.SetActive (false);
			
		}






		
		public void  Update (){


			if (Input.GetButton("Fire1")) 
			{


			}
		}




		public   void  Fire_True (){
			
			// StartCoroutine by string needs dofire to keep its name.
			StartCoroutine("dofire");
			muzzles.gameObject.SetActive (true);
			
		}


		public   void  Fire_false (){
			
			muzzles.gameObject.SetActive (false);
			
		}
		
		

		
		
		public IEnumerator dofire (){

			// Calls made during a burst's wait do nothing, so at most one burst starts per
			// fireRate seconds.
			if(!isfiring)
			{
				isfiring =true;
				
				for (var i=0;i<projectilecount;i++) fire ();


				fireAudioSource.clip = fireSound;
				// Pitch falls between 0.9 and 1.1.
				fireAudioSource.pitch = 0.9f + 0.2f* UnityEngine.Random.value;
				fireAudioSource.Play(); 
				yield return new WaitForSeconds(fireRate);
				
				fireAudioSource.Stop();
				isfiring =false;

			}
			
		}



public void  fire (){




			var circle = UnityEngine.Random.insideUnitCircle;
			var direction = transform.forward;
			var up = transform.up;
			var right = transform.right;
			var aim = direction;
			// The spread offsets along up and right each fall within ±inaccuracy. At 0.1, with
			// both at their limit, the ray is about 8 degrees off forward.
			aim += UnityEngine.Random.Range(-inaccuracy,inaccuracy) * up + UnityEngine.Random.Range(-inaccuracy,inaccuracy)* right;
			var ray = new Ray (transform.position , aim );
			RaycastHit hit =new RaycastHit ();

			Debug.DrawLine(transform.position , hit.point, Color.cyan);
			if(Physics.Raycast (ray, out hit, range ,mask) ){
				
				print( "ssssss: " + hit.collider.tag);
				if(hit.rigidbody)
					hit.rigidbody.AddForceAtPosition (force*direction, hit.point);
				hit.transform.SendMessageUpwards("Damage",damage,SendMessageOptions.DontRequireReceiver);
				// The impact's up axis faces the surface normal, and parenting keeps it attached
				// to the object that was hit.
				var impact = (Transform) Instantiate (impactprefab, hit.point , Quaternion.FromToRotation (Vector3.up , hit.normal));
				impact.parent = hit.transform;
				
				
				
			}
			
			
			}
}
