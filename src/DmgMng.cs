/*
 * Handles aircraft collisions and deaths. The hit components decide whether a collision counts,
 * play a random hit clip and pass their Damage and the other object to the DamageManager on the
 * same object. DamageManager subtracts it and, on the lethal hit, calls every FlightOnDead
 * component before destroying the object. FlightOnHit1 adds landing rules based on JetController
 * speed and writes the shared static JetController.Landed flag.
 */
using System;
using UnityEngine;

public class FlightOnDead : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

        
    }
    
    /// <summary>
    /// The base version only adds one to the shared UI_Manager.EnemyCount, so an override that
    /// skips the base call also skips that count.
    /// </summary>
    public virtual void OnDead(GameObject killer)
    {
        UI_Manager.EnemyCount++;
    }
}

/// <summary>
/// Hit points of an aircraft. At 0 or below it dies once: AfterDeath is set, its FlightOnDead
/// components are told who killed it, and it is destroyed. DM is the instance that woke last.
/// </summary>
public class DamageManager : MonoBehaviour
{
    public static DamageManager DM;
    public int HP = 100;
    public bool AfterDeath;

    void Awake()
    {
        DM = this;
    }

    public void ApplyDamage(int damage, GameObject killer)
    {
        // Already-dead objects ignore later hits (Destroy only takes effect at the end of the
        // frame), so the death handlers and the enemy count run once per object.
        if (HP <= 0)
            return;
        HP -= damage;
        if (HP <= 0)
        {
            AfterDeath = true;
            // GetComponents also returns subclasses of FlightOnDead, so each attached variant gets
            // its own OnDead call.
            foreach (FlightOnDead onDead in GetComponents<FlightOnDead>())
                onDead.OnDead(killer);
            Destroy(gameObject);
        }
    }
}

public class FlightOnHit : MonoBehaviour {

    public AudioClip[] SoundOnHit;
    public int Damage = 100;
    public string[] Tag = new string[] { "Scene" };

	// Use this for initialization
	void Start () {
	
	}

    void OnCollisionEnter(Collision collision)
    {
        bool ApplyDamage = false;
        // The loop does not stop at the first match; a hit counts if the other object's tag equals
        // any entry. With the defaults, touching a "Scene" object deals 100 damage, which takes a
        // 100 HP aircraft to 0 and kills it.
        for (int i = 0; i < Tag.Length; i++)
        {
            if (collision.gameObject.tag == Tag[i])
            {
                ApplyDamage = true;
            }
        }
        if (ApplyDamage)
        {
            if (SoundOnHit.Length > 0)
            {
                // The integer Random.Range excludes its upper bound, so the index stays between 0
                // and Length - 1.
                AudioSource.PlayClipAtPoint(SoundOnHit[UnityEngine.Random.Range(0, SoundOnHit.Length)], transform.position);
            }

            if (GetComponent<DamageManager>())
            {
                GetComponent<DamageManager>().ApplyDamage(Damage, collision.gameObject);
            }
        }
    }
}

public class FlightOnHit1 : MonoBehaviour
{
    public AudioClip[] SoundOnHit;
    public int Damage = 100;
    public string[] Tag = new string[] { "Scene" };
    public ParticleSystem f1;
    public ParticleSystem f2;
    public AudioSource TyreCreekSound;
    /// <summary>
    /// chk records a slow tyre touchdown since the jet was last above y = 10. pchk stops the dust
    /// effects replaying on every contact. standChk stays false for the first 2 seconds so the tyre
    /// sound is muted at spawn.
    /// </summary>
    bool chk; bool pchk; bool standChk;
    void Start()
    {
        Invoke("stchkon", 2f);
    }
    void LateUpdate()
    {
        // Climbing above y = 10 re-arms both flags, so the next touchdown is judged again and
        // replays its effects.
        if (transform.position.y>10)
        {
            chk = false; pchk = false;
        }
    }
    void stchkon()
    {
        standChk = true;
    }
    void OnCollisionEnter(Collision collision)
    {
        bool ApplyDamage = false;
        foreach (ContactPoint c in collision.contacts)
        {
            if (c.thisCollider.tag == "Player")//tag my jet's collider
            {
                for (int i = 0; i < Tag.Length; i++)
                {
                    if (collision.gameObject.tag == Tag[i])
                    {
                        ApplyDamage = true;
                        JetController.Landed = false;
                        Debug.Log("BodyTouch");
                    }
                }
            }
            if (c.thisCollider.tag == "Tires")//tag my jet's tire collider
            {
                // A tyre touching anything not tagged "runway" counts as a crash, even at landing
                // speed.
                if (c.otherCollider.tag != "runway")
                {
                    ApplyDamage = true;
                    JetController.Landed = false;
                    Debug.Log("notrunway");
                }
                // At sp 250 the tyres count as landed. At sp 350 they cause damage only if chk is
                // still false, so faster contacts after a slow touchdown are not punished. A speed
                // of exactly 300 matches neither branch.
                if (gameObject.GetComponent<JetController>().sp < 300)
                {
                    JetController.Landed = true;
                    chk = true;

                    if (pchk == false)
                    {
                        if (standChk)
                            TyreCreekSound.Play();
                        f1.Play();
                        f2.Play();
                        pchk = true;
                    }
                }
                else if (gameObject.GetComponent<JetController>().sp > 300 && chk == false)
                {
                    ApplyDamage = true;
                    JetController.Landed = false;
                }
            }
        }
        if (ApplyDamage)
        {
            if (SoundOnHit.Length > 0)
            {
                AudioSource.PlayClipAtPoint(SoundOnHit[UnityEngine.Random.Range(0, SoundOnHit.Length)], transform.position);
            }

            if (GetComponent<DamageManager>())
            {
                GetComponent<DamageManager>().ApplyDamage(Damage, collision.gameObject);
            }
        }
    }
}
