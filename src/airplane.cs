/*
 * Flies a rigidbody aircraft forward at a steady speed while the player steers its pitch and yaw.
 * Update turns the stored sensitivity level into a multiplier and sets the roll-limit flags.
 * FixedUpdate reads the control mode from the PlayerPrefs key "Control" and adds input to running
 * steering angles. It then eases the body and the visual mesh toward those angles, sets the engine
 * pitch and pushes the rigidbody toward its forward speed. Modes 1 to 4 read the raw
 * accelerometer, CnControls axes, Unity input axes and calibrated accelerometer input, in that
 * order.
 */
using System;
using UnityEngine;

[Serializable]
public class airplane : MonoBehaviour
{
   	public Transform Enemyjet;
	public GameObject Fail_panel;
	public Transform boostparticle;
	/// <summary>
	/// Cap on each axis of the velocity change applied per physics step.
	/// </summary>
	public float maxVelocityChange = 10.0f;
	public float speed = 4;
    public Transform explosion, pieces;
    public float smoothSpeed = 2;
    private float sensitivityX = 6;

    /// <summary>
    /// Running roll total in degrees; the mesh is eased toward a roll of minus this value.
    /// </summary>
    private float meshturn;
    /// <summary>
    /// Running yaw total in degrees, fed to the Euler y angle.
    /// </summary>
    private float rotationX;
    /// <summary>
    /// Running pitch total in degrees, fed to the Euler x angle.
    /// </summary>
    private float rotationY;
    public float rotateSpeed = 8.0f;
    public float dampTime = 3;
    public LayerMask mask;


    /// <summary>
    /// Overwritten each frame by Update when the stored level is 1 to 6.
    /// </summary>
    public float sensitivity;
   	public AudioSource myaudiosource;




	private float boost = 36;
	public Vector3 velocityChange;
	public Transform planemesh;
	private Quaternion originalmeshrotation;
	private Quaternion meshRotation;
	private float addspeed;
	private Vector3 forward = Vector3.forward;
	private Vector3 moveDirection = Vector3.zero;
	private Vector3 right;
	public float newSpeed=30;



	public Vector3 jetPos = new Vector3 (0,2.2f,0);
	public  bool restart;

	[NonSerialized]
	public static airplane airp;
    public GameObject Cam;
    public  bool  IsUp=true;
	public  bool  IsMove;
	/// <summary>
	/// Roll gates: IsRot_R allows positive horizontal input to add roll and IsRot_L negative input;
	/// both start open.
	/// </summary>
	public bool IsRot_R=true;
	public  bool  IsRot_L=true;
	public Vector3 limitX,limitx;
	
	
	


	public void Awake()
	{

		
		// Physics never turns the body, so its rotation comes only from the transform writes in
		// FixedUpdate, and gravity does not pull it down.
		GetComponent<Rigidbody>().freezeRotation = true;
		GetComponent<Rigidbody>().useGravity = false;
	
	}
	
	
	
	public void  Start ()
	{

		// Captured once so the mesh can ease back to its rest roll when no mode from 1 to 4 is
		// selected.
		originalmeshrotation = planemesh.localRotation;
		// Assigned in Start, not Awake, so airp refers to this instance only after it has started.
		airp = this;
		
		
		// Invoke finds the method by name one second after Start, so this string must change if
		// calibrate is renamed.
		Invoke ("calibrate", 1);
		
		
		IsUp = true;
		
		IsMove = false;
		
	}
	
	
	
	public void  calibrate (){
		
		// Mode 4 steering later reads AccelerometerCalibrator.CalliberatedInput.
		AccelerometerCalibrator.Calliberate ();
		
		
	}
	
	
	    /// <summary>
	    /// Runs each frame, and the roll flags it sets are read by the following physics steps in
	    /// FixedUpdate.
	    /// </summary>
	    void Update()
    {
       
        // Levels 1 to 6 map to 3.5, 4, 5, 6, 6.5 and 7; any other level keeps the last value,
        // starting from the inspector value.
        if(Control_Manager.CM.Sensitivity_Val == 1)
        {
            sensitivity = 3.5f;
        }
        if (Control_Manager.CM.Sensitivity_Val == 2)
        {
            sensitivity = 4f;
        }
        if (Control_Manager.CM.Sensitivity_Val == 3)
        {
            sensitivity = 5f;
        }
        if (Control_Manager.CM.Sensitivity_Val == 4)
        {
            sensitivity = 6;
        }
        if (Control_Manager.CM.Sensitivity_Val == 5)
        {
            sensitivity = 6.5f;
        }
        if (Control_Manager.CM.Sensitivity_Val == 6)
        {
            sensitivity = 7;
        }

            // localRotation.z is a quaternion component, not degrees. For a pure roll, 0.5 is
            // about 60° and 0.35 about 41°. Left input rolls z positive: once z passes 0.5, IsRot_L
            // stays off until z drops below 0.35. The gap keeps the flag from flickering near one threshold.
            if (planemesh.transform.localRotation.z > 0.5f)
        {
            IsRot_R = true;
            IsRot_L = false;  
        }
        else
        {
            if (planemesh.transform.localRotation.z < 0.35f)
            IsRot_L = true;
        }

       
        // Mirror of the check above for right input: IsRot_R turns off below -0.5 and back on only above -0.35.
        if (planemesh.transform.localRotation.z < -0.5f)
        {
            IsRot_L = true;
            IsRot_R = false;
        }
        else
        {
            if (planemesh.transform.localRotation.z > -0.35f)
            IsRot_R = true;
        }
      
    }
	
	

	
	public void  FixedUpdate (){
		
		
		
		
		var cameraTransform = Camera.main.transform;
        // Recomputed from the body's current rotation each step, so thrust follows the heading
        // reached by the last slerp.
        forward = transform.TransformDirection(Vector3.forward);

        if (Input.GetAxis("Horizontal") != 0)
        {
        }
        var targetVelocity = forward * (speed + addspeed);
        var curVelocity = GetComponent<Rigidbody>().velocity;


        // In the Windows editor, keyboard axes are added each step on top of whichever mode is
        // active.
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            rotationY += Input.GetAxis("Vertical") * sensitivity * 0.25f;
            rotationX += Input.GetAxis("Horizontal") * sensitivity * 0.25f;

        }
		// Each step adds input times sensitivity times a factor for the mode, so held input keeps
		// turning. Example: mode 3, vertical axis 1 and sensitivity 5 add 1.25 degrees of pitch
		// per step, which is 62.5 degrees per second at a 0.02 s step.
		if(PlayerPrefs.GetInt("Control") == 1)
		{
              
            // Accelerometer pitch is scaled by 0.45, while yaw takes the full sensitivity.
            rotationY += Input.acceleration.y * sensitivity * 0.45f;
            rotationX += Input.acceleration.x * sensitivity;

        }
        else if (PlayerPrefs.GetInt("Control") == 2)
            {

            rotationX += CnControls.CnInputManager.GetAxis("Horizontal") * sensitivity * 0.35f;
            rotationY += CnControls.CnInputManager.GetAxis("Vertical") * sensitivity * 0.4f;

        }
           
        else if (PlayerPrefs.GetInt("Control") == 3)
        {       
             rotationY += Input.GetAxis("Vertical") * sensitivity * 0.25f;
             rotationX += Input.GetAxis("Horizontal") * sensitivity * 0.25f;
        }
        else if (PlayerPrefs.GetInt("Control") == 4)
        {
            rotationY += AccelerometerCalibrator.CalliberatedInput.y * sensitivity * 0.68f;
            rotationX += AccelerometerCalibrator.CalliberatedInput.x * sensitivity;
        }


        // In FixedUpdate, Time.deltaTime equals the fixed step, so with smoothSpeed 2 at 0.02 s
        // the body closes 4% of the remaining angle each step.
        if (PlayerPrefs.GetInt("Control") == 1)
        {
            var eulerRotation = Quaternion.Euler(rotationY, rotationX, 0);
            transform.localRotation = Quaternion.Slerp(transform.localRotation, eulerRotation, Time.deltaTime * smoothSpeed);
        }
        else if (PlayerPrefs.GetInt("Control") == 2)
        {
            // Modes 2 and 3 negate pitch, so a positive vertical axis tilts the nose the opposite
            // way from modes 1 and 4.
            var eulerRotation = Quaternion.Euler(-rotationY, rotationX, 0);
            transform.localRotation = Quaternion.Slerp(transform.localRotation, eulerRotation, Time.deltaTime * smoothSpeed);
        }
        else if (PlayerPrefs.GetInt("Control") == 3)
        {
            var eulerRotation = Quaternion.Euler(-rotationY, rotationX, 0);
            transform.localRotation = Quaternion.Slerp(transform.localRotation, eulerRotation, Time.deltaTime * smoothSpeed);

        }
        else if (PlayerPrefs.GetInt("Control") == 4)

        {
            var eulerRotation = Quaternion.Euler(rotationY, rotationX, 0);
            transform.localRotation = Quaternion.Slerp(transform.localRotation, eulerRotation, Time.deltaTime * smoothSpeed);
        }




        // Positive horizontal input rolls the mesh toward negative z and is gated by IsRot_R, and
        // negative input is gated by IsRot_L. Past a limit, only input back toward level still
        // changes meshturn. The slerp factor of 2 closes 4% of the gap per 0.02 s step.
        if (PlayerPrefs.GetInt("Control") == 1)
        {
            if (Input.acceleration.x > 0 && IsRot_R == true)
            {
                meshturn += Input.acceleration.x * sensitivity ;
                var eulerRotation = Quaternion.Euler(0, 0, -(meshturn));
                planemesh.transform.localRotation = Quaternion.Slerp(planemesh.transform.localRotation, eulerRotation, Time.deltaTime * 2);
            }

            if (Input.acceleration.x < 0 && IsRot_L == true)
            {
                meshturn += Input.acceleration.x * sensitivity ;
                var eulerRotation = Quaternion.Euler(0, 0, -(meshturn));
                planemesh.transform.localRotation = Quaternion.Slerp(planemesh.transform.localRotation, eulerRotation, Time.deltaTime * 2);
            }
        }
        else if (PlayerPrefs.GetInt("Control") == 2)
        {
            if (CnControls.CnInputManager.GetAxis("Horizontal") > 0 && IsRot_R == true)
            {
                meshturn += CnControls.CnInputManager.GetAxis("Horizontal") * sensitivity;
                var eulerRotation = Quaternion.Euler(0, 0, -(meshturn));
                planemesh.transform.localRotation = Quaternion.Slerp(planemesh.transform.localRotation, eulerRotation, Time.deltaTime * 2);
            }

            if (CnControls.CnInputManager.GetAxis("Horizontal") < 0 && IsRot_L == true)
            {
                meshturn += CnControls.CnInputManager.GetAxis("Horizontal") * sensitivity;
                var eulerRotation = Quaternion.Euler(0, 0, -(meshturn));
                planemesh.transform.localRotation = Quaternion.Slerp(planemesh.transform.localRotation, eulerRotation, Time.deltaTime * 2);
            }
        }
        else if (PlayerPrefs.GetInt("Control") == 3)
        {
            if (Input.GetAxis("Horizontal") > 0 && IsRot_R == true)
            {
                meshturn += Input.GetAxis("Horizontal") * sensitivity ;
                var eulerRotation = Quaternion.Euler(0, 0, -(meshturn));
                planemesh.transform.localRotation = Quaternion.Slerp(planemesh.transform.localRotation, eulerRotation, Time.deltaTime * 2);
            }

            if (Input.GetAxis("Horizontal") < 0 && IsRot_L == true)
            {
                meshturn += Input.GetAxis("Horizontal") * sensitivity;
                var eulerRotation = Quaternion.Euler(0, 0, -(meshturn));
                planemesh.transform.localRotation = Quaternion.Slerp(planemesh.transform.localRotation, eulerRotation, Time.deltaTime * 2);
            }
        }
        else if (PlayerPrefs.GetInt("Control") == 4)
        {
            if (Input.acceleration.x > 0 && IsRot_R == true)
            {
                meshturn += Input.acceleration.x * sensitivity ;
                var eulerRotation = Quaternion.Euler(0, 0, -(meshturn));
                planemesh.transform.localRotation = Quaternion.Slerp(planemesh.transform.localRotation, eulerRotation, Time.deltaTime * 2);
            }

            if (Input.acceleration.x < 0 && IsRot_L == true)
            {
                meshturn += Input.acceleration.x * sensitivity ;
                var eulerRotation = Quaternion.Euler(0, 0, -(meshturn));
                planemesh.transform.localRotation = Quaternion.Slerp(planemesh.transform.localRotation, eulerRotation, Time.deltaTime * 2);
            }
        }

        else
        {
            // Reached only when Control is none of 1 to 4, for example when it is unset and GetInt
            // returns 0. The roll total is reset and the mesh eases back to the rotation captured
            // in Start.
            meshturn = 0;
            planemesh.transform.localRotation = Quaternion.Slerp(planemesh.transform.localRotation, originalmeshrotation, Time.deltaTime * 2);
        }



        // The target pitch is 0.9, plus addspeed/28, plus 1.8 per unit of horizontal input, plus
        // 1.6 per unit of vertical input, both as magnitudes. Example: x 0.5, y 0.25 and addspeed
        // 0 give 0.9 + 0.9 + 0.4 = 2.2, approached by 4% per step. With no matching mode the pitch
        // is left unchanged.
        if (PlayerPrefs.GetInt("Control") == 1)
        {
            var xTilt = Mathf.Abs(Input.acceleration.x);
            var yTilt = Mathf.Abs(Input.acceleration.y);
            myaudiosource.pitch = Mathf.Lerp(myaudiosource.pitch, 0.9f + addspeed / 28 + (xTilt * 1.8f + yTilt * 1.6f), Time.deltaTime * 2);

        }
        else if (PlayerPrefs.GetInt("Control") == 2)
        {
            var xTilt = Mathf.Abs(CnControls.CnInputManager.GetAxis("Horizontal"));
            var yTilt = Mathf.Abs(CnControls.CnInputManager.GetAxis("Vertical"));
            myaudiosource.pitch = Mathf.Lerp(myaudiosource.pitch, 0.9f + addspeed / 28 + (xTilt * 1.8f + yTilt * 1.6f), Time.deltaTime * 2);
        }
        else if (PlayerPrefs.GetInt("Control") == 3)
        {
            var xTilt = Mathf.Abs(Input.GetAxis("Horizontal"));
            var yTilt = Mathf.Abs(Input.GetAxis("Vertical"));
            myaudiosource.pitch = Mathf.Lerp(myaudiosource.pitch, 0.9f + addspeed / 28 + (xTilt * 1.8f + yTilt * 1.6f), Time.deltaTime * 2);
        }
        else if (PlayerPrefs.GetInt("Control") == 4)
        {
            var xTilt = Mathf.Abs(Input.acceleration.x);
            var yTilt = Mathf.Abs(Input.acceleration.y);
            myaudiosource.pitch = Mathf.Lerp(myaudiosource.pitch, 0.9f + addspeed / 28 + (xTilt * 1.8f + yTilt * 1.6f), Time.deltaTime * 2);
        }







        // The gap to the target velocity is clamped on each axis and applied as VelocityChange,
        // which ignores mass. Example: speed 30 from rest along z with a cap of 10 gives 10, 20,
        // then 30 over three steps, while the default speed 4 arrives in one step. Because the
        // clamp works per axis, a diagonal change can reach about 17.3 in size.
        velocityChange = targetVelocity - curVelocity;
        velocityChange.x = Mathf.Clamp(velocityChange.x, -maxVelocityChange, maxVelocityChange);
        velocityChange.z = Mathf.Clamp(velocityChange.z, -maxVelocityChange, maxVelocityChange);
        velocityChange.y = Mathf.Clamp(velocityChange.y, -maxVelocityChange, maxVelocityChange);
        GetComponent<Rigidbody>().AddForce(velocityChange, ForceMode.VelocityChange);
		
		




	}
	
	
	
	public   void  MoveUp (){

        // Needs an Animator on this same object.
        GetComponent<Animator>().enabled = true;
        IsMove =true;

    }
	
}
