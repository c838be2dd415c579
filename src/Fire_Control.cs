/*
 * Turns player input into fire commands for the jet gun (JetFire.JtFire) and the guided launcher
 * (WeaponLauncher.WP) each frame. In touch mode a touch beginning in the fire zone starts one
 * weapon and lifting that finger stops both; with a pad, buttons 3 and 5 start the gun and button
 * 7 the launcher.
 */
using UnityEngine;

public class Fire_Control : MonoBehaviour 
{

    int finId1 = -1;
    int finId2 = -1;
    // Use this for initialization
    void Start ()
    {
        Input.multiTouchEnabled = true;
               
	}
	
	// Update is called once per frame
	void Update () {

        // Lower 80% of the right half of the screen, since touch y counts up from the bottom; on
        // 1920×1080 this is x 960 to 1920, y 0 to 864.
        Rect fireZone = new Rect(Screen.width * 0.5f, 0, Screen.width * 0.5f,Screen.height*0.8f);
        if (!Control_Manager.IsPad)
        {

            if (Input.touchCount > 0)
            {
                foreach (Touch touch in Input.touches)
                {
                    if (touch.phase == TouchPhase.Began && fireZone.Contains(touch.position))
                    {
                        finId2 = touch.fingerId;
                        // Only one weapon starts per touch: the gun wins when IsFire is set and
                        // clears guided, otherwise the launcher fires and clears IsFire.
                        if (JetFire.JtFire.IsFire == true)
                        {
                            JetFire.JtFire.Fire_true();
                            WeaponLauncher.WP.IsGuided = false;
                        }
                        else if (WeaponLauncher.WP.IsGuided == true)
                        {
                            WeaponLauncher.WP.fire_true();
                            JetFire.JtFire.IsFire = false;
                        }
                    }

                    if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                    {
                        if (touch.fingerId == finId1)
                        {
                            finId1 = -1;

                        }
                        else if (touch.fingerId == finId2)
                        {
                            // finId2 holds only the latest fire touch, so releasing that finger
                            // stops both weapons.
                            finId2 = -1;
                            JetFire.JtFire.Fire_false();
                            WeaponLauncher.WP.fire_false();
                        }
                    }
                }


            }
        }
            
        else
        {
            if (Input.GetButtonDown("joystick button 3"))
            {
                JetFire.JtFire.Fire_true();
                WeaponLauncher.WP.IsGuided = false;
            }
            else if (Input.GetButtonDown("joystick button 5"))
            {
                JetFire.JtFire.Fire_true();
                WeaponLauncher.WP.IsGuided = false;
            }
            else if (Input.GetButtonDown("joystick button 7"))
            {
                WeaponLauncher.WP.fire_true();
                JetFire.JtFire.IsFire = false;
            }
            
        
        }


	}
}
