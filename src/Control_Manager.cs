/*
 * Drives the control-scheme menu: it switches between joystick, tilt and gamepad input, stores the
 * choice in the PlayerPrefs key "Control" (1 tilt, 2 joystick, 3 gamepad), and keeps the selector
 * image, on-screen joystick, sensitivity bar and fire buttons in step with it. Start restores the
 * saved scheme, and OnEnable and Enable_GamePad refresh the gamepad status from the first joystick
 * name. The static CM instance and IsPad flag are shared with other scripts. Control_btn slides a
 * panel of the joystick and tilt images in or out through timed Invoke calls.
 */
using UnityEngine;
using UnityEngine.UI;
using CnControls;
using UnityEngine.Advertisements;

public class Control_Manager : MonoBehaviour
{
    public GameObject Control_Dia;
    public GameObject JoyStick;
    public GameObject GamePlay;
    public GameObject Playerjet;
    public GameObject Tilt_Image;
    public GameObject JoyStick_Image;
    public GameObject Selector_Img;
    public GameObject Controller_Dia;
    public GameObject Support_txt;
    /// <summary>
    /// Selector anchors: index 0 is joystick, 1 is tilt and 2 is gamepad, so at least three entries
    /// are needed.
    /// </summary>
    public Transform[] pos;
         
    public Button GamePad_Button;
    public GameObject ConnectedTxt;
    public GameObject DisconnectedTxt;
    public GameObject SensitivityBar;
    public Button Firebtn, Guidedbtn;
    public Slider SliderValue;


    /// <summary>
    /// Assigned in Start. EnableControl reaches Enable_GamePad through it, so it is null until this
    /// Start has run.
    /// </summary>
    public static Control_Manager CM;
    /// <summary>
    /// Whether the image panel is slid down; each Control_btn call flips it.
    /// </summary>
    private bool IsSlide;
    private bool isClick;
    private bool isChecked;
    private int Once;
    private static bool IsEnable=true;
    /// <summary>
    /// True while the gamepad scheme (3) is active; the tilt and joystick handlers clear it.
    /// </summary>
    public static bool IsPad;
    /// <summary>
    /// Whole-number sensitivity from 1 to 6, written only by SliderValueChange.
    /// </summary>
    public int Sensitivity_Val;



    void Start()
    {
        CM = this;
        Once = 0;
        JoyStick_Image.SetActive(false);
        // Tilt is offered only when the Android device reports an accelerometer; on other
        // platforms the tilt image keeps its scene state.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (SystemInfo.supportsAccelerometer)
                Tilt_Image.SetActive(true);
            else
            {
                Support_txt.SetActive(true);
                Tilt_Image.SetActive(false);
            }
        }
        // GetInt returns 0 for an unset key, so a first run (or any stored value below 1) saves 2
        // and starts in joystick mode.
        if (PlayerPrefs.GetInt("Control") < 1)
        {
            PlayerPrefs.SetInt("Control", 2);
            Selector_Img.transform.position = pos[0].position;
            if (Playerjet != null && Playerjet.activeInHierarchy == true)
            {
                JetFire.JtFire.Selector.SetActive(true);
            }
            Firebtn.interactable = true;
            Guidedbtn.interactable = true;
            IsEnable = false;

        }
        else if (PlayerPrefs.GetInt("Control") == 2)
        {
            Selector_Img.transform.position = pos[0].position;
            if (Playerjet != null && Playerjet.activeInHierarchy == true)
            {
                JetFire.JtFire.Selector.SetActive(true);
            }
            Firebtn.interactable = true;
            Guidedbtn.interactable = true;

        }
        else if (PlayerPrefs.GetInt("Control") == 1)
        {
            Invoke("delay", 0.5f);
            Selector_Img.transform.position = pos[1].position;
            if (Playerjet != null && Playerjet.activeInHierarchy == true)
            {
                JetFire.JtFire.Selector.SetActive(true);
            }
            Firebtn.interactable = true;
            Guidedbtn.interactable = true;

        }
        else if (PlayerPrefs.GetInt("Control") == 3)
        {
            if (Playerjet != null && Playerjet.activeInHierarchy == true)
            {
                JetFire.JtFire.Selector.SetActive(false);
            }
            Firebtn.interactable = false;
            Guidedbtn.interactable = false;
            IsPad = true;
        }

    }
    /// <summary>
    /// Runs before Start and on every reactivation, so the gamepad status reflects the controllers
    /// present at that moment.
    /// </summary>
    void OnEnable()
    {
        if (Input.GetJoystickNames().Length > 0)
        {
            string[] joystickNames = Input.GetJoystickNames();
            // Only the first joystick entry is checked. An empty name there counts as no pad, and
            // the gamepad button is disabled even when scheme 3 is saved.
            if (joystickNames[0].Equals(string.Empty))
            {
                GamePad_Button.interactable = false;
                DisconnectedTxt.SetActive(true);
                ConnectedTxt.SetActive(false);
                SensitivityBar.SetActive(false);
            }
            else
            {
                GamePad_Button.interactable = true;
                ConnectedTxt.SetActive(true);
                DisconnectedTxt.SetActive(false);
                // With a pad present and gamepad mode saved, this restores the gamepad selector
                // and sensitivity bar.
                if (PlayerPrefs.GetInt("Control") == 3)
                {
                    Selector_Img.transform.position = pos[2].position;
                    SensitivityBar.SetActive(true);
                    if (Playerjet != null && Playerjet.activeInHierarchy == true)
                    {
                        JetFire.JtFire.Selector.SetActive(false);
                    }
                    Firebtn.interactable = false;
                    Guidedbtn.interactable = false;
                }
            }
        }
        else
        {
            GamePad_Button.interactable = false;
            DisconnectedTxt.SetActive(true);
            ConnectedTxt.SetActive(false);
            SensitivityBar.SetActive(false);
        }
    }

    /// <summary>
    /// Same check as OnEnable, exposed so EnableControl can trigger it whenever its own object is
    /// enabled.
    /// </summary>
    public void Enable_GamePad()
    {
        if (Input.GetJoystickNames().Length > 0)
        {
            string[] joystickNames = Input.GetJoystickNames();
            if (joystickNames[0].Equals(string.Empty))
            {
                GamePad_Button.interactable = false;
                DisconnectedTxt.SetActive(true);
                ConnectedTxt.SetActive(false);
                SensitivityBar.SetActive(false);
            }
            else
            {
                GamePad_Button.interactable = true;
                ConnectedTxt.SetActive(true);
                DisconnectedTxt.SetActive(false);
                if (PlayerPrefs.GetInt("Control") == 3)
                {
                    Selector_Img.transform.position = pos[2].position;
                    SensitivityBar.SetActive(true);
                    if (Playerjet != null && Playerjet.activeInHierarchy == true)
                    {
                        JetFire.JtFire.Selector.SetActive(false);
                    }
                    Firebtn.interactable = false;
                    Guidedbtn.interactable = false;
                }
            }
        }
        else
        {
            GamePad_Button.interactable = false;
            DisconnectedTxt.SetActive(true);
            ConnectedTxt.SetActive(false);
            SensitivityBar.SetActive(false);
        }
    }

    public void HideJoyStick()
    {
        JoyStick.GetComponent<SimpleJoystick>().HideOnRelease = true;
    }

    void Update()
    {
        
    }

    void delay()
    {
    }

    /// <summary>
    /// Saves scheme 1 and recalibrates the accelerometer at once; Tilt_btn delays both by 0.2 s.
    /// </summary>
    public void NewTilt_btn()
    {      
        Selector_Img.transform.position = pos[1].position;
        PlayerPrefs.SetInt("Control", 1);
        JoyStick.SetActive(false);
        calibrate();
        IsPad = false;
        SensitivityBar.SetActive(false);
        if (Playerjet != null && Playerjet.activeInHierarchy == true)
        {
            JetFire.JtFire.Selector.SetActive(true);
        }
        Firebtn.interactable = true;
        Guidedbtn.interactable = true;
    }

    public void NewJoystick_btn()
    {        
            Selector_Img.transform.position = pos[0].position;
        PlayerPrefs.SetInt("Control", 2);    
        JoyStick.SetActive(true);
            IsPad = false;
        SensitivityBar.SetActive(false);
        if (Playerjet != null && Playerjet.activeInHierarchy == true)
        {
            JetFire.JtFire.Selector.SetActive(true);
        }
        Firebtn.interactable = true;
        Guidedbtn.interactable = true;
    }

    /// <summary>
    /// Saves scheme 3 without checking for a pad; GamePad_Button's interactable state, set by the
    /// connection check, is what limits access.
    /// </summary>
    public void GamePad_btn()
    {
        Selector_Img.transform.position = pos[2].position;
        PlayerPrefs.SetInt("Control", 3);
        JoyStick.SetActive(false);
        SensitivityBar.SetActive(true);
        if (Playerjet != null && Playerjet.activeInHierarchy == true)
        {
            JetFire.JtFire.Selector.SetActive(false);
        }
        Firebtn.interactable = false;
        Guidedbtn.interactable = false;
        IsPad = true;
    }
 
    /// <summary>
    /// Rounds the slider value down to a whole step. For example, 3.7 falls in the [3,4) branch and
    /// gives 3, and only exactly 6 gives 6. Any value outside 1 to 6 leaves Sensitivity_Val
    /// unchanged.
    /// </summary>
    public void SliderValueChange()
    {
        if (SliderValue.value >= 1 && SliderValue.value < 2)
        {
            Sensitivity_Val = 1;
               
        }
        if (SliderValue.value >= 2 && SliderValue.value < 3)
        {
            Sensitivity_Val = 2;
        
        }
        if (SliderValue.value >= 3 && SliderValue.value < 4)
        {
            Sensitivity_Val = 3;
        }
        if (SliderValue.value >= 4 && SliderValue.value < 5)
        {
            Sensitivity_Val = 4;
        }
        if (SliderValue.value >= 5 && SliderValue.value < 6)
        {
            Sensitivity_Val = 5;
        }
        if (SliderValue.value == 6)
        {
            Sensitivity_Val = 6;
        }

    }

    /// <summary>
    /// Moves the selector to a fixed local position, applies tilt after 0.2 s through delay_Tilt
    /// and toggles the panel. The extra SetFalse at 0.6 s hides the joystick image whichever way
    /// the panel toggled.
    /// </summary>
    public void Tilt_btn()
    {
        Selector_Img.transform.localPosition = new Vector2(-494f, 216f);
        if (SystemInfo.supportsAccelerometer)
        {
        }
        Invoke("delay_Tilt", 0.2f);
        isClick = true;
        Control_btn();
        Invoke("SetFalse", 0.6f);



    }

    /// <summary>
    /// Applies joystick mode (scheme 2) at once, logs the stored value, then toggles the panel the
    /// same way Tilt_btn does.
    /// </summary>
    public void JoyStick_btn()
    {
        Selector_Img.transform.localPosition = new Vector2(744f, 216f);
        PlayerPrefs.SetInt("Control", 2);
        print(PlayerPrefs.GetInt("Control"));
        JoyStick.SetActive(true);
        IsPad = false;
        Firebtn.interactable = true;
        Guidedbtn.interactable = true;
        isClick = true;
        Control_btn();
        Invoke("SetFalse", 0.6f);

    }

    /// <summary>
    /// Delayed part of Tilt_btn: saves scheme 1, recalibrates and restores the fire buttons.
    /// </summary>
    void delay_Tilt()
    {
        PlayerPrefs.SetInt("Control", 1);
        calibrate();
        JoyStick.SetActive(false);
        IsPad = false;
        Firebtn.interactable = true;
        Guidedbtn.interactable = true;
    }

    public void calibrate()
    {
        AccelerometerCalibrator.Calliberate();

    }
    public void Restart_btn()
    {
        // Reloads the current scene by its index.
        Application.LoadLevel(Application.loadedLevel);
    }
    public void Ok_btn()
    {
        Controller_Dia.SetActive(false);
    }

    /// <summary>
    /// Both animator parameters are reset to 0 before the timed 1 (up) or 2 (down) arrives. If the
    /// panel is down, it slides up at 0.05 s and fades and hides at 0.6 s. Otherwise both images
    /// are activated at 0.035 s, slide down at 0.05 s and fade in at 0.45 s.
    /// </summary>
    public void Control_btn()
    {
          
        JoyStick_Image.GetComponent<Animator>().SetInteger("J_UP", 0);
        Tilt_Image.GetComponent<Animator>().SetInteger("T_UP",0);
        Once =1;
        if (IsSlide)
        {
            Invoke("UP_Anim", 0.05f);
            Invoke("AlphaValueZero", 0.6f);
            Invoke("SetFalse", 0.6f);
            IsSlide = false;
           

        }
        else
        {
            if (Once == 1)
            {
                Invoke("SetTrue", 0.035f);

            }
          
            Invoke("Down_Anim", 0.05f);
            Invoke("AlphaValueOne", 0.45f);
            IsSlide = true;
        }        
    }
        
    void UP_Anim()
    {
        JoyStick_Image.GetComponent<Animator>().SetInteger("J_UP", 1);
        Tilt_Image.GetComponent<Animator>().SetInteger("T_UP", 1);
    }
    void Down_Anim()
    {
        JoyStick_Image.GetComponent<Animator>().SetInteger("J_UP", 2);
        Tilt_Image.GetComponent<Animator>().SetInteger("T_UP", 2);
    }

    /// <summary>
    /// Alpha is set on the CanvasRenderer, so the images stay active but invisible until
    /// AlphaValueOne.
    /// </summary>
    void AlphaValueZero()
    {
        JoyStick_Image.GetComponent<Image>().canvasRenderer.SetAlpha(0f);
        Tilt_Image.GetComponent<Image>().canvasRenderer.SetAlpha(0f);
    }
    void AlphaValueOne()
    {
        JoyStick_Image.GetComponent<Image>().canvasRenderer.SetAlpha(1f);
        Tilt_Image.GetComponent<Image>().canvasRenderer.SetAlpha(1f);
    }
    /// <summary>
    /// Hides only the joystick image; the tilt image stays active.
    /// </summary>
    void SetFalse()
    {
        JoyStick_Image.SetActive(false);
    }
    void SetTrue()
    {
        JoyStick_Image.SetActive(true);
        Tilt_Image.SetActive(true);
    }
}
