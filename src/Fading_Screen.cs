/*
 * Plays the level intro on a fixed timeline scheduled by Invoke in Start: first jet sound at 1.6
 * s, Nos objects at 6 s, lights and control calibration at 6.5 s with the second sound 0.8 s
 * later, the jet animator on at 7 s, gameplay UI and radar at 7.5 s, and at 9.5 s the animator off
 * with aim and gun firing enabled. FS exposes the instance statically.
 */
using UnityEngine;

public class Fading_Screen : MonoBehaviour {
   public UnityEngine.UI.Image Fade_Img;
    public GameObject GameplayUI;
    public GameObject Aim;
    public GameObject Jet;
    public GameObject Jet1;

    public GameObject[] Lights;
    public GameObject[] Nos;

    public static Fading_Screen FS;

    public bool IsStart = false;

    
	// Use this for initialization
	void Start () {
        FS = this;
        GameplayUI.SetActive(false);
        

        Invoke("SoundDelayFirst", 1.6f);
        Invoke("Nos_light", 6f);
        Invoke("MoveUp", 7f);
        
        Invoke("EnableObjects", 6.5f);
        Invoke("EnableObjGamePlay", 7.5f);
        Invoke("disableAnim", 9.5f);
        
        
	}
	
	// Update is called once per frame
	void Update () {
      
	}
    void EnableObjects()
    {
        Lights[0].SetActive(true);
        Lights[1].SetActive(true);

        Control_Manager.CM.calibrate();
        
        Invoke("SoundDelaySecond", 0.8f);

    }

    void EnableObjGamePlay()
    {
        GameplayUI.SetActive(true);
        GetComponent<RadarSystem>().enabled = true;
        IsStart = true;
        PlayerPrefs.SetString("MoveJet", "Move");
        Jet.GetComponent<Animator>().SetInteger("UP",1);
        UI_Manager.UM.isPaused = true;
        AccelerometerCalibrator.Calliberate();

        // The joystick object is shown only for control mode 2, and only if the manager has one
        // assigned.
        if (PlayerPrefs.GetInt("Control") == 2 ) 
        {
            
            if  (Control_Manager.CM.JoyStick != null)
            {
                Control_Manager.CM.JoyStick.SetActive(true);
            }

            
 
        }
        
    }

    void disableAnim()
    {
        Jet.GetComponent<Animator>().enabled = false;

        Aim.SetActive(true);

        JetFire.JtFire.IsFire = true;

    }
    void Nos_light()
    {
        Nos[0].SetActive(true);
        Nos[1].SetActive(true);
        Nos[2].SetActive(true);
        Nos[3].SetActive(true);
        Nos[4].SetActive(true);
    }
    void MoveUp()
    {
        Jet.GetComponent<Animator>().enabled = true;

    }

    void SoundDelayFirst()
    {

        // PlayerPrefs.GetInt returns 0 for a missing key, so the sound plays unless Sound was
        // saved above 1.
        if (PlayerPrefs.GetInt("Sound") <=1)
            Jet.GetComponent<AudioSource>().enabled = true;
    }

    void SoundDelaySecond()
    {
        if (PlayerPrefs.GetInt("Sound") <= 1)
        {
            Jet1.GetComponent<AudioSource>().enabled = true;
            Jet.GetComponent<AudioSource>().enabled = false;
        }
    }
}
