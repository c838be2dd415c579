/*
 * Removes the child camera's shockwave effect soon after start. Start clears
 * DamageManager.DM.AfterDeath and enables shake only when no Player-tagged object exists. Update
 * schedules Disable once, and after 0.2 s the AfterDeath flag makes each later frame strip the
 * effect.
 */
using UnityEngine;

public class Disable_Shockwave : MonoBehaviour {

    public static Disable_Shockwave DS;

    public bool IsEnable;

	void Start () {
        DS = this;
        DamageManager.DM.AfterDeath = false;
        if (GameObject.FindGameObjectWithTag("Player"))
        {
            F3DFXController.instance.IsShake = false;      
        }
        else
        {
            F3DFXController.instance.IsShake = true;     
        }
	}
	
	// Update is called once per frame
	void Update () {

       
        if (DamageManager.DM.AfterDeath)
        {
            Destroy(transform.GetChild(0).GetComponent<CameraFilterPack_Distortion_ShockWave>());
            transform.GetChild(0).GetComponent<Camera>().enabled = false;
        }
        if (!IsEnable)
        {
            Invoke("Disable",0.2f);
            IsEnable = true;
        }
       
	}
    void Disable()
    {
        DamageManager.DM.AfterDeath = true;

    }
}
