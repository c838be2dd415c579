/*
 * Refreshes Control_Manager's gamepad status whenever this object becomes enabled.
 */
using UnityEngine;

public class EnableControl : MonoBehaviour {

	void Start () {
	
	}
	void Update () {
	
	}

    void OnEnable()
    {
        Control_Manager.CM.Enable_GamePad();
    }
}
