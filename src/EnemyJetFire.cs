/*
 * Drives one enemy (plane, turret or tank) against the player jet. Each frame Update calls
 * GetAlert, which sets InRange when the player is within 60 units. For turret and tank names it
 * also loads this enemy's sockets, shells and effect type into the shared F3DFXController, starts
 * firing and queues screen-scratch overlays; beyond 60 units it undoes this. While InRange, Update
 * fires two rockets every fireRate seconds and raycasts from each, lowering the static
 * JetFire.check_health by a scene-dependent amount shown on HealthBar. A collision with the player
 * destroys both jets. EJF, Getactive and F3DTurret.FDT.isFiring are shared statics.
 */
using UnityEngine;

public class EnemyJetFire : MonoBehaviour {

    public GameObject PlayerJet;
    /// <summary>
    /// Prefab cloned twice per volley; each clone needs a Rigidbody, since Update pushes it with
    /// AddForce.
    /// </summary>
    public GameObject JetRocket;
    public GameObject fire_pos1;
    /// <summary>
    /// Spawn points of the two rockets, and so the start points of the two hit rays, which are cast
    /// from the fresh clones.
    /// </summary>
    public Transform fire_position1;
    public GameObject fire_pos2;
    public Transform fire_position2;

    public GameObject muzzle;
    public GameObject Jet_Pos;
	public Texture2D JetTex;
	public GameObject Cam;
    /// <summary>
    /// Spawned at the contact point when the player collides with this object; pieces is spawned at
    /// the same spot and rotation.
    /// </summary>
    public Transform explosion;
    /// <summary>
    /// Spawned where a hit ray meets the player, but only for the two plane names.
    /// </summary>
    public Transform HitExplosion;
    public Transform pieces;
    /// <summary>
    /// Seconds between volleys; the 1.5 is replaced in Start.
    /// </summary>
    private float fireRate=1.5f;
	/// <summary>
	/// Seconds each rocket clone lives before Destroy removes it.
	/// </summary>
	public float LifeTimeRocket=3;
    /// <summary>
    /// Set to the player's health after each hit, so its fill tracks JetFire.check_health.
    /// </summary>
    public UnityEngine.UI.Image HealthBar;

    private GameObject Rocket_Clone;
    private GameObject Rocket_Clone2;
    private Vector3 direction;
    private Vector3 JetStartPos = new Vector3(-288f, 46.96972f, -89f);
    

    private float distance;
    /// <summary>
    /// Set each frame by GetAlert; Update launches rockets only while it is true.
    /// </summary>
    public bool InRange = false;
    private bool Destroyed = false;
    private RaycastHit hit;
    private RaycastHit hit1;

    public GameObject Impact1;
    public GameObject Impact2;
    public bool isImpact;
    public bool isImpact1;
    /// <summary>
    /// Time of the last volley, or of Start before the first; Update waits until fireRate seconds
    /// have passed since it.
    /// </summary>
    public float t;
    /// <summary>
    /// Which overlay Screen_Scratches queues next: 1 for First_impact, 2 for Second_impact; each
    /// callback flips it.
    /// </summary>
    int impact = 1;

    private GameObject Cntrl1;
    private GameObject Cntrl2;

    /// <summary>
    /// For turret and tank names GetAlert reads indices 0 to 3 of Sockets and Shells, so each needs
    /// at least four entries.
    /// </summary>
    public GameObject[] Sockets ;
    public ParticleSystem[] Shells ; 
    /// <summary>
    /// GetAlert reads entries 0 and 1 always and entry 2 for build indices up to 9; a null entry is
    /// skipped but the array must be that long. Entries 1 and 2 need an EnemyJetFire component.
    /// </summary>
    public GameObject[] OtherEnemies;

    /// <summary>
    /// Flag shared by every enemy; GetAlert sets it when OtherEnemies[0] exists and Enemy_Generate
    /// sets it in its Start. This class never clears it.
    /// </summary>
    public static bool Getactive;

	/// <summary>
	/// Random.Range with int arguments excludes the upper bound, so fireRate becomes 1 or 2
	/// seconds. Seeding t with the start time means the first volley comes at least that long after
	/// Start, once in range.
	/// </summary>
	void Start () {
        t = Time.time;
        fireRate= Random.Range(1, 3);
        // With several enemies in the scene, EJF holds whichever one ran Start last.
        EJF = this;
        Cntrl1 = GameObject.FindGameObjectWithTag("Control1");
        Cntrl2 = GameObject.FindGameObjectWithTag("Control2");
    }
    public static EnemyJetFire EJF = null;

    public bool OnHit = false;
   
    void Update()
    {
        // GetAlert runs before the firing block so InRange reflects this frame's distance.
        if (gameObject != null || PlayerJet.gameObject != null)
        {
            GetAlert();
            
        }

        // Get Set to shoot on player
        if (InRange)
        {

            // Cooldown: with t = 10 and fireRate = 2, every frame returns here until Time.time
            // reaches 12, skipping everything after it that frame.
            if (t + fireRate > Time.time)
            {

                return;

            }
                
            if(PlayerJet!=null)
            {
            // Launch projectile
            Rocket_Clone = (GameObject)Instantiate(JetRocket, fire_position1.position, Quaternion.identity);
            // The aim vector is not normalized, so the push grows with distance: a player 50 units
            // away gives a force of 50 × 40 = 2000, one 20 units away gives 800.
            direction = PlayerJet.transform.position - (fire_position1.position);		// Get target direction
            Rocket_Clone.GetComponent<Rigidbody>().AddForce(direction * 40f);		// Apply force to projectile
			// Clones are removed after LifeTimeRocket seconds whether or not they hit anything.
			Destroy(Rocket_Clone,LifeTimeRocket);
            Rocket_Clone2 = (GameObject)Instantiate(JetRocket, fire_position2.position, Quaternion.identity);
            direction = PlayerJet.transform.position - (fire_position2.position);		// Get target direction
            Rocket_Clone2.GetComponent<Rigidbody>().AddForce(direction * 40f);		// Apply force to projectile
            Destroy(Rocket_Clone2, LifeTimeRocket);
            }

            // The cooldown restarts here even when no rockets were launched.
            t = Time.time;
            // Is line targeted 1 connected to player?
           
            if (PlayerJet != null)
            {
                // Editor-only visual aid along the enemy's forward axis; the hit test below casts
                // along direction instead.
                Vector3 forward1 = transform.TransformDirection(Vector3.forward) * 100;
                Debug.DrawRay(Rocket_Clone.transform.position, forward1, Color.green);
            }
            // The hit test is an instant raycast of 80 units from the new rocket toward the
            // player, not the rocket's flight, so damage lands as soon as the volley launches. At
            // this point direction holds the second rocket's aim, because it was overwritten after
            // the first launch. Only a ray that reaches the player does damage.
            if (PlayerJet != null && Physics.Raycast(Rocket_Clone.transform.position, direction, out hit, 80) && hit.collider.tag == "Player")
            {
                // Only the two plane names spawn HitExplosion, shake the camera and enable the
                // shockwave filter; turrets and tanks still deal the damage below.
                if (this.gameObject.name =="Enemy_Plane1" || this.gameObject.name == "Enemy_Plane2")
                {
                    if (hit.collider.tag == "Player")
                    {

                        Instantiate(HitExplosion, hit.point, Quaternion.identity);
                    F3DFXController.instance.IsShake = true;
                    // The filter stays on until GetAlert finds an enemy beyond 60 units and turns
                    // it off.
                    GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraFilterPack_Distortion_ShockWave>().enabled = true;
                    }
                }
                    // Damage per hit depends on the scene name: Scene_1 to 4 take 0.009, 5 and 6
                    // take 0.008, 7 and 8 take 0.007, 9 to 15 take 0.006, any other scene none.
                    // Starting at 1.0 in Scene_1 with both rays hitting, one volley leaves 0.982.
                    if (Application.loadedLevelName == "Scene_1")
                    {
                        JetFire.check_health = JetFire.check_health - 0.009f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_2")
                    {
                        JetFire.check_health = JetFire.check_health - 0.009f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_3")
                    {
                        JetFire.check_health = JetFire.check_health - 0.009f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_4")
                    {
                        JetFire.check_health = JetFire.check_health - 0.009f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }
                    if (Application.loadedLevelName == "Scene_5")
                    {
                        JetFire.check_health = JetFire.check_health - 0.008f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_6")
                    {
                        JetFire.check_health = JetFire.check_health - 0.008f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_7")
                    {
                        JetFire.check_health = JetFire.check_health - 0.007f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_8")
                    {
                        JetFire.check_health = JetFire.check_health - 0.007f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_9")
                    {
                        JetFire.check_health = JetFire.check_health - 0.006f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }
                    if (Application.loadedLevelName == "Scene_10")
                    {
                        JetFire.check_health = JetFire.check_health- 0.006f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_11")
                    {
                        JetFire.check_health = JetFire.check_health - 0.006f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_12")
                    {
                        JetFire.check_health = JetFire.check_health - 0.006f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_13")
                    {
                        JetFire.check_health = JetFire.check_health - 0.006f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_14")
                    {
                        JetFire.check_health = JetFire.check_health - 0.006f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }
                    if (Application.loadedLevelName == "Scene_15")
                    {
                        JetFire.check_health = JetFire.check_health - 0.006f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }





                
            }
            if (PlayerJet != null)
            {
                Vector3 forward2 = transform.TransformDirection(Vector3.forward) * 100;
                Debug.DrawRay(Rocket_Clone2.transform.position, forward2, Color.green);
            }
            // Second rocket's test; direction already holds this rocket's aim, so the ray runs
            // from its own spawn point toward the player. Its result goes to hit1, kept apart from
            // the first ray's hit.
            if (PlayerJet != null && Physics.Raycast(Rocket_Clone2.transform.position, direction, out hit1, 80) && hit1.collider.tag == "Player")
            {
                    if (this.gameObject.name == "Enemy_Plane1" || this.gameObject.name == "Enemy_Plane2")
                    {
                        if (hit1.collider.tag == "Player")
                        {
                            Instantiate(HitExplosion, hit1.point, Quaternion.identity);
                            F3DFXController.instance.IsShake = true;
                            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraFilterPack_Distortion_ShockWave>().enabled = true;
                        }
                    }
                    // Same scene table as the first rocket, so one volley can cost twice the
                    // listed amount.
                    if (Application.loadedLevelName == "Scene_1")
                    {
                        JetFire.check_health = JetFire.check_health - 0.009f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_2")
                    {
                        JetFire.check_health = JetFire.check_health - 0.009f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_3")
                    {
                        JetFire.check_health = JetFire.check_health - 0.009f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_4")
                    {
                        JetFire.check_health = JetFire.check_health - 0.009f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }
                    if (Application.loadedLevelName == "Scene_5")
                    {
                        JetFire.check_health = JetFire.check_health - 0.008f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_6")
                    {
                        JetFire.check_health = JetFire.check_health - 0.008f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_7")
                    {
                        JetFire.check_health = JetFire.check_health - 0.007f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_8")
                    {
                        JetFire.check_health = JetFire.check_health - 0.007f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_9")
                    {
                        JetFire.check_health = JetFire.check_health - 0.006f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }
                    if (Application.loadedLevelName == "Scene_10")
                    {
                        JetFire.check_health = JetFire.check_health- 0.006f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_11")
                    {
                        JetFire.check_health = JetFire.check_health - 0.006f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_12")
                    {
                        JetFire.check_health = JetFire.check_health - 0.006f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_13")
                    {
                        JetFire.check_health = JetFire.check_health - 0.006f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }

                    if (Application.loadedLevelName == "Scene_14")
                    {
                        JetFire.check_health = JetFire.check_health - 0.006f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }
                    if (Application.loadedLevelName == "Scene_15")
                    {
                        JetFire.check_health = JetFire.check_health - 0.006f;
                        HealthBar.fillAmount = JetFire.check_health;
                    }
            }
                      
        }


    }
	
	
	
	/// <summary>
	/// Decides whether this enemy engages: within 60 units it sets InRange and, by object name,
	/// takes over the shared turret effects; beyond 60 it stands down. It runs every frame, so all
	/// in-range work repeats each frame.
	/// </summary>
	void GetAlert()
    {

        if (gameObject != null && PlayerJet.gameObject != null)
        {
            distance = Vector3.Distance(this.transform.position, PlayerJet.transform.position);
            // AL limit, Alert levels.
            if (distance <= 60)
            {

                InRange = true;

                // Each turret or tank name picks its effect type and copies its own four sockets
                // and shells into the single F3DFXController; with several in range, the last one
                // to run this frame owns the controller. Other names, such as the planes, match no
                // case.
                switch (gameObject.name)
                    
                {
                    case "Turret1":
                    {
               
                            F3DFXController.instance.DefaultFXType = F3DFXType.SoloGun;
                            F3DFXController.instance.TurretSocket[0] = Sockets[0].transform;
                            F3DFXController.instance.TurretSocket[1] = Sockets[1].transform;
                            F3DFXController.instance.TurretSocket[2] = Sockets[2].transform;
                            F3DFXController.instance.TurretSocket[3] = Sockets[3].transform;
                            F3DFXController.instance.ShellParticles[0] = Shells[0];
                            F3DFXController.instance.ShellParticles[1] = Shells[1];
                            F3DFXController.instance.ShellParticles[2] = Shells[2];
                            F3DFXController.instance.ShellParticles[3] = Shells[3];

                        // Logs the flag before this frame may set it.
                        print("active..."+Getactive);

                        if (OtherEnemies[0] != null)
                            {
                                Getactive=true;
                            }

                            // Disabling the EnemyJetFire of OtherEnemies[1] stops its Update and
                            // GetAlert; this class never turns it back on.
                            if (OtherEnemies[1] != null)
                            {
                                OtherEnemies[1].GetComponent<EnemyJetFire>().enabled = false;
                            }

                            // The test holds for every build index up to 9, so from index 10
                            // upward OtherEnemies[2] is left running.
                            if (Application.loadedLevel == 1 || Application.loadedLevel <= 9)
                            {
                                if (OtherEnemies[2] != null)
                                {
                                    OtherEnemies[2].GetComponent<EnemyJetFire>().enabled = false;
                                }
                            }

                            print(gameObject.name);
                           
                            break;
                        }
                    case "Turret2":
                        {
                            // Turret2 and Tank3 both use LaserImpulse; each of the other four
                            // names gets its own type.
                            F3DFXController.instance.DefaultFXType = F3DFXType.LaserImpulse;
                            F3DFXController.instance.TurretSocket[0] = Sockets[0].transform;
                            F3DFXController.instance.TurretSocket[1] = Sockets[1].transform;
                            F3DFXController.instance.TurretSocket[2] = Sockets[2].transform;
                            F3DFXController.instance.TurretSocket[3] = Sockets[3].transform;
                            F3DFXController.instance.ShellParticles[0] = Shells[0];
                            F3DFXController.instance.ShellParticles[1] = Shells[1];
                            F3DFXController.instance.ShellParticles[2] = Shells[2];
                            F3DFXController.instance.ShellParticles[3] = Shells[3];

                            if (OtherEnemies[0] != null)
                            {

                                Getactive = true;
                            }
                           
                                    if (OtherEnemies[1] != null)
                                    {
                                        OtherEnemies[1].GetComponent<EnemyJetFire>().enabled = false;
                                    }

                            if (Application.loadedLevel == 1 || Application.loadedLevel <= 9)
                            {
                                if (OtherEnemies[2] != null)
                                {
                                    OtherEnemies[2].GetComponent<EnemyJetFire>().enabled = false;
                                }
                            }

                            break;
                        }
                    case "Turret3":
                        {

                            F3DFXController.instance.DefaultFXType = F3DFXType.PlasmaGun;
                            F3DFXController.instance.TurretSocket[0] = Sockets[0].transform;
                            F3DFXController.instance.TurretSocket[1] = Sockets[1].transform;
                            F3DFXController.instance.TurretSocket[2] = Sockets[2].transform;
                            F3DFXController.instance.TurretSocket[3] = Sockets[3].transform;
                            F3DFXController.instance.ShellParticles[0] = Shells[0];
                            F3DFXController.instance.ShellParticles[1] = Shells[1];
                            F3DFXController.instance.ShellParticles[2] = Shells[2];
                            F3DFXController.instance.ShellParticles[3] = Shells[3];


                            if (OtherEnemies[0] != null)
                            {

                                Getactive = true;
                            }
                            

                            if (OtherEnemies[1] != null)
                            {
                                OtherEnemies[1].GetComponent<EnemyJetFire>().enabled = false;
                            }

                            if (Application.loadedLevel == 1 || Application.loadedLevel <= 9)
                            {
                                if (OtherEnemies[2] != null)
                                {
                                    OtherEnemies[2].GetComponent<EnemyJetFire>().enabled = false;
                                }
                            }

                        
                        print(gameObject.name);
                            break;
                        }

                    case "Tank1":
                        {


                           F3DFXController.instance.DefaultFXType = F3DFXType.RailGun;
                           F3DFXController.instance.TurretSocket[0] = Sockets[0].transform;
                           F3DFXController.instance.TurretSocket[1] = Sockets[1].transform;
                           F3DFXController.instance.TurretSocket[2] = Sockets[2].transform;
                           F3DFXController.instance.TurretSocket[3] = Sockets[3].transform;
                           F3DFXController.instance.ShellParticles[0] = Shells[0];
                           F3DFXController.instance.ShellParticles[1] = Shells[1];
                           F3DFXController.instance.ShellParticles[2] = Shells[2];
                           F3DFXController.instance.ShellParticles[3] = Shells[3];

                            if (OtherEnemies[0] != null)
                            {

                                Getactive = true;
                            }
                            
                            if (OtherEnemies[1] != null)
                            {
                                OtherEnemies[1].GetComponent<EnemyJetFire>().enabled = false;
                            }

                            if (Application.loadedLevel == 1 || Application.loadedLevel <= 9)
                            {
                                if (OtherEnemies[2] != null)
                                {
                                    OtherEnemies[2].GetComponent<EnemyJetFire>().enabled = false;
                                }
                            }

                            break;
                        }
                    case "Tank2":
                        {


                            F3DFXController.instance.DefaultFXType = F3DFXType.Vulcan;
                            F3DFXController.instance.TurretSocket[0] = Sockets[0].transform;
                            F3DFXController.instance.TurretSocket[1] = Sockets[1].transform;
                            F3DFXController.instance.TurretSocket[2] = Sockets[2].transform;
                            F3DFXController.instance.TurretSocket[3] = Sockets[3].transform;
                            F3DFXController.instance.ShellParticles[0] = Shells[0];
                            F3DFXController.instance.ShellParticles[1] = Shells[1];
                            F3DFXController.instance.ShellParticles[2] = Shells[2];
                            F3DFXController.instance.ShellParticles[3] = Shells[3];

                            if (OtherEnemies[0] != null)
                            {

                                Getactive = true;
                            }
                            
                            if (OtherEnemies[1] != null)
                            {
                                OtherEnemies[1].GetComponent<EnemyJetFire>().enabled = false;
                            }

                            if (Application.loadedLevel == 1 || Application.loadedLevel <= 9)
                            {
                                if (OtherEnemies[2] != null)
                                {
                                    OtherEnemies[2].GetComponent<EnemyJetFire>().enabled = false;
                                }
                            }

                            print(gameObject.name);
                            break;
                        }
                    case "Tank3":
                        {
                            
                            F3DFXController.instance.DefaultFXType = F3DFXType.LaserImpulse;
                            F3DFXController.instance.TurretSocket[0] = Sockets[0].transform;
                            F3DFXController.instance.TurretSocket[1] = Sockets[1].transform;
                            F3DFXController.instance.TurretSocket[2] = Sockets[2].transform;
                            F3DFXController.instance.TurretSocket[3] = Sockets[3].transform;
                            F3DFXController.instance.ShellParticles[0] = Shells[0];
                            F3DFXController.instance.ShellParticles[1] = Shells[1];
                            F3DFXController.instance.ShellParticles[2] = Shells[2];
                            F3DFXController.instance.ShellParticles[3] = Shells[3];

                            if (OtherEnemies[0] != null)
                            {

                                Getactive = true;
                            }
                           
                            if (OtherEnemies[1] != null)
                            {
                                OtherEnemies[1].GetComponent<EnemyJetFire>().enabled = false;
                            }

                            if (Application.loadedLevel == 1 || Application.loadedLevel <= 9)
                            {
                                if (OtherEnemies[2] != null)
                                {
                                    OtherEnemies[2].GetComponent<EnemyJetFire>().enabled = false;
                                }
                            }

                            print(gameObject.name);
                            break;
                        }
                        
                }
                // isFiring on the shared F3DTurret.FDT guards Fire, so the controller starts once
                // rather than every frame; because the flag is shared, a second turret or tank
                // coming into range does not call Fire again.
                if (gameObject.name == "Turret1" || gameObject.name == "Turret2" || gameObject.name == "Turret3" || gameObject.name == "Tank1" || gameObject.name == "Tank2" || gameObject.name == "Tank3")
                {
                    if (!F3DTurret.FDT.isFiring)
                    {
                        F3DFXController.instance.Fire();
                        F3DTurret.FDT.isFiring = true;
                    }
                }
                // isImpact lets queued overlay callbacks show an image. Screen_Scratches runs
                // every frame in range, and since impact only changes when a queued callback fires
                // two seconds later, each frame in between queues another call to the same method.
                isImpact = true;
                Screen_Scratches();

                if (gameObject.name == "Tank1" || gameObject.name == "Tank2" || gameObject.name == "Tank3")
                {
                    // Tanks halt their NavMeshAgent while the player is in range and resume it in
                    // the out-of-range branch; TankMovement.TM.Once is cleared on every such
                    // frame.
                    this.gameObject.GetComponent<NavMeshAgent>().Stop();

                    TankMovement.TM.Once = false;
                }



            }
            // AL off
            else if (distance > 60)
            {
                // Every enemy beyond 60 units runs this branch each frame, planes included. The
                // controller is stopped only if the flag says it is firing, and clearing the flag
                // lets the next in-range turret or tank start it again.
                if (gameObject.name == "Turret1" || gameObject.name == "Turret2" || gameObject.name == "Turret3" || gameObject.name == "Tank1" || gameObject.name == "Tank2" || gameObject.name == "Tank3")
                {
                    if (F3DTurret.FDT.isFiring)
                    {
                        F3DFXController.instance.Stop();
                        F3DTurret.FDT.isFiring = false;
                    }
                }
                InRange = false;
                // With isImpact false, pending overlay callbacks only hide images and show none.
                isImpact = false;

                if (gameObject.name == "Tank1" || gameObject.name == "Tank2" || gameObject.name == "Tank3")
                    this.gameObject.GetComponent<NavMeshAgent>().Resume();
                // These run for any far enemy, so shake and the shockwave filter go off whenever
                // one updates, even if a near plane switched them on this frame.
                F3DFXController.instance.IsShake = false;
                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraFilterPack_Distortion_ShockWave>().enabled = false;
            }



        }
    }
    /// <summary>
    /// Reacts only to a Player-tagged collider: effects at the first contact point, the player
    /// marked destroyed through JetFire.JtFire, then both objects destroyed. Any other collision is
    /// ignored.
    /// </summary>
    private void OnCollisionEnter(Collision Hitted)
    {
        // If the object that hit us is the player, do stuff
        if (Hitted.collider.tag == "Player")
        {
            // Get the collision origin position
            ContactPoint hitPoint = Hitted.contacts[0];
            // Turns the effects so their up axis follows the surface normal; a normal pointing
            // straight up gives no rotation.
            Quaternion hitRotation = Quaternion.FromToRotation(Vector3.up, hitPoint.normal);
            Vector3 position = hitPoint.point;
            // Instantiate the explosion
            Instantiate(explosion, position, hitRotation);

            // Instantiate pieces
            Instantiate(pieces, position, hitRotation);

            // Explode the player
            JetFire.JtFire.isdestroyed = true;
            // Destroy self...
            Destroy(Hitted.gameObject);
            // Destroying this object also ends its Update and GetAlert.
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Queued by Screen_Scratches: shows Impact1 only while still in range, always hides Impact2,
    /// and sets impact to 2 so the next queued call is Second_impact.
    /// </summary>
    void First_impact()
    {
        if (isImpact)
        {
            Impact1.SetActive(true);
        }
        Impact2.SetActive(false);

        impact = 2;

    }
    /// <summary>
    /// Mirror of First_impact: shows Impact2 if in range, hides Impact1 and sets impact back to 1,
    /// so the overlays alternate.
    /// </summary>
    void Second_impact()
    {
        if (isImpact)
        {
            Impact2.SetActive(true);

        }
        Impact1.SetActive(false);


        impact = 1;

    }

    /// <summary>
    /// Queues the next overlay callback two seconds ahead. Invoke finds the method by its string
    /// name, so renaming First_impact or Second_impact without updating these strings silently
    /// stops the overlays.
    /// </summary>
    void Screen_Scratches()
    {
        if (impact == 1)
        {
            Invoke("First_impact", 2f);
        }
        if (impact == 2)
        {
            Invoke("Second_impact", 2f);
        }
    }


	
}
