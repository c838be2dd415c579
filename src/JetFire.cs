/*
 * Controls the player's jet: firing paired rockets, counting ammo, picking up health and crashing.
 * Fire_true starts the Fire coroutine and updates the ammo text. Update watches HealthBar and
 * triggers the explosion when it empties, and a collision with an object tagged Enemy, Building or
 * Ground destroys the jet. Start publishes the instance through the static JtFire.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class JetFire : MonoBehaviour {
	public GameObject JetRocket;
	public GameObject fire_pos1;
	public Transform fire_position1;
	public GameObject fire_pos2;
	public Transform fire_position2;
	public GameObject Aim;
	public Texture2D CrosshairZoom;
	public Image HealthBar;
	public Transform explosion;
	public Transform pieces;
	public GameObject Jetexplosion;
	public GameObject Jetpieces; 
	public GameObject Jet;
	public GameObject HealthPack;
	public AudioSource audioSource;
	public AudioClip FireSound;


	public Image Impact1;
	public Image Impact2;
	int impact=1;
	public float LifeTimeRocket = 3f;
	/// <summary>
	/// Each shot spends two rockets out of 20, and the count wraps back to 20 when it reaches 0.
	/// </summary>
	int BulletCount = 20;
	public int Spread;
	public AudioClip Explosion_Sound;
	public AudioSource audio_source;
	GameObject RocketClone;
	GameObject RocketClone2;
	bool start_fire;
	Vector3 direction;
	RaycastHit hit;
	RaycastHit hit1;
	public static JetFire JtFire;
	public bool isdestroyed;
	public  GameObject Cam;
	public GameObject CamTransform;
	bool IsPick;
	public static float check_health=1;
	public Text Ammo;
	int count;
	public bool IsFire;
	public GameObject Selector;
	void Start () {

		start_fire = false;
		isdestroyed=false;
		JtFire=this;
		count = 0;
		check_health = 1;
	
	}

	void Update () {
		
		Vector3 forward1 = transform.TransformDirection(Vector3.forward)*120;

		Debug.DrawRay(fire_pos1.transform.position, forward1, Color.green);

		Debug.DrawRay(fire_pos2.transform.position, forward1, Color.green);
		if (start_fire) {
			
		}

		// While the bar stays empty, this block runs every frame, showing the explosion objects
		// and scheduling jetDestroyed half a second later.
		if (HealthBar.fillAmount == 0) {
			
			Jetexplosion.SetActive (true);
			Jetpieces.SetActive (true);
			Invoke ("jetDestroyed", 0.5f);
			isdestroyed = true;
			
		}
			
			
		if (HealthBar.fillAmount < 0.7f) {
			
		}
		
			
	}
		

	public IEnumerator Fire()
	{
		
		RocketClone = Instantiate (JetRocket, fire_position1.position, Quaternion.identity)as GameObject;
		
		audioSource.PlayOneShot (FireSound);
		
		direction = Aim.transform.position - fire_position1.position;
		
		
		Vector3 forward = transform.TransformDirection(Vector3.forward)*80;

		
		// The impulse points along the jet's forward axis with magnitude 80 times 120, which is
		// 9600.
		RocketClone.GetComponentInChildren<Rigidbody>().AddForce (forward *120, ForceMode.Impulse);

		Destroy (RocketClone, LifeTimeRocket);
		
		RocketClone2 = Instantiate (JetRocket, fire_position2.position, Quaternion.identity)as GameObject;
		
		
		direction = Aim.transform.position - fire_position2.position;
		
		
		Vector3 forward1 = transform.TransformDirection(Vector3.forward)*80;

		
		RocketClone2.GetComponentInChildren<Rigidbody>().AddForce (forward1 *120, ForceMode.Impulse);
		// Only the first rocket of the pair keeps its RayCastFromRocket component enabled.
		RocketClone2.GetComponent<RayCastFromRocket>().enabled=false;
		Destroy (RocketClone2, LifeTimeRocket);
		
		yield return new WaitForSeconds (0.0f);
	
	}
	void jetDestroyed(){
	Destroy (Jet);
		EnemyJetFire.EJF.InRange=false;
	}
	/// <summary>
	/// Each call fires a pair: the count drops from 20 to 18, and on the tenth call it reaches 0
	/// and is reset, so the text shows 20/20.
	/// </summary>
	public void Fire_true()
	{
		StartCoroutine ("Fire");

		BulletCount-=2;
		Ammo.text = BulletCount + "/20";
		if (BulletCount == 0) {
			BulletCount = 20;
			Ammo.text = BulletCount+"/20";
	
		}
		start_fire = true;
		
	}
		
	public void Fire_false()
	{
		start_fire = false;
		
	
	}




	void OnTriggerEnter(Collider picker)
	{

		if (picker.GetComponent<Collider>().tag=="HealthPicker"){

			
			// IsPick is set on the first pickup and is not cleared here, so only the first
			// HealthPicker contact adds 0.06 of health.
			if (!IsPick) {
				HealthBar.fillAmount += 0.06f;

			}
			IsPick = true;
			print ("pick");
		}


	}
	void OnCollisionEnter(Collision Hitted)
	{

		if (Hitted.collider.tag == "Enemy" || Hitted.collider.tag == "Building" || Hitted.collider.tag == "Ground") {
			
			// The effects are placed at the first contact point and rotated so their up axis
			// matches the surface normal.
			ContactPoint contact = Hitted.contacts[0];
			Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
			Vector3 pos = contact.point;
			
			Instantiate(explosion, pos, rot);
			Instantiate(pieces, pos, rot);
			
			audioSource.PlayOneShot (Explosion_Sound);		
			
			isdestroyed=true;
			print ("after"+isdestroyed);
			Destroy (gameObject);
			F3DFXController.instance.IsShake=false;		

		}
	}
	/// <summary>
	/// Turns off camera shake and switches from CamTransform back to Cam.
	/// </summary>
	void DefaultCam () {

		F3DFXController.instance.IsShake=false;
	
		Cam.SetActive (true);
		CamTransform.SetActive (false);


	}
	/// <summary>
	/// Shows the level failed screen and hides the gameplay UI.
	/// </summary>
	void FailedDia () {

		UI_Manager.UM.Level_Failed ();
		UI_Manager.UM.GamePlay_UI.SetActive (false);

	}

	/// <summary>
	/// SimpleFire and GuidedFire set IsFire and WeaponLauncher.WP.IsGuided to opposite values and
	/// move Selector to mark the chosen mode. Simple mode uses a fixed local position, while guided
	/// mode copies the guided button's world position.
	/// </summary>
	public void SimpleFire () {

		IsFire = true;
		WeaponLauncher.WP.IsGuided = false;
		Selector.transform.localPosition = new Vector2 (371f, 513.9f);
		print ("Fire");
	}

	public void GuidedFire () {

		IsFire = false;
		WeaponLauncher.WP.IsGuided = true;
		Selector.transform.position = Control_Manager.CM.Guidedbtn.transform.position;
		print ("Guided");
	}
}
