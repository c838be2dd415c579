/*
 * Reports gamepad input on two UI labels every frame. LateUpdate writes the first joystick's name
 * into Axisnmae2. Into Axisnmae it writes one description of the first active input it finds,
 * checking in this order: the Horizontal and Vertical axes, then buttons 0 to 19 pressed this
 * frame, then the 3rd to 10th axes.
 */
using UnityEngine;
using UnityEngine.UI;


public class GamePadTest : MonoBehaviour
{

	/// <summary>
	/// Receives at most one input description per frame; when nothing is active it keeps the text
	/// it showed last.
	/// </summary>
	public Text Axisnmae;
	/// <summary>
	/// Shows only the name at index 0 of the joystick list.
	/// </summary>
	public Text Axisnmae2;



	void Start ()
	{
	}




	void LateUpdate ()
	{



		// With no joystick reported the array is empty, so Axisnmae2 keeps its previous text.
		string[] joystickNames = Input.GetJoystickNames ();
		if (joystickNames.Length > 0) {
			Axisnmae2.text = joystickNames [0];
		}


		// The else-if chain is a priority order: only the first nonzero axis or newly pressed
		// button is shown, so holding Horizontal hides every later input. The float is appended
		// with no separator, so a value of 0.5 shows as horizontal0.5.
		if (Input.GetAxis ("Horizontal") != 0) {

			Axisnmae.text = "horizontal" + Input.GetAxis ("Horizontal");

		} else if (Input.GetAxis ("Vertical") != 0) {
			Axisnmae.text = "vertical" + Input.GetAxis ("Vertical");
		} else if (Input.GetButtonDown ("joystick button 0")) {
			Axisnmae.text = "joystick button 0";
		} else if (Input.GetButtonDown ("joystick button 1")) {
			Axisnmae.text = "joystick button 1";
		} else if (Input.GetButtonDown ("joystick button 2")) {
			Axisnmae.text = "joystick button 2";
		} else if (Input.GetButtonDown ("joystick button 3")) {
			Axisnmae.text = "joystick button 3";
		} else if (Input.GetButtonDown ("joystick button 4")) {
			Axisnmae.text = "joystick button 4";
		} else if (Input.GetButtonDown ("joystick button 5")) {
			Axisnmae.text = "joystick button 5";
		} else if (Input.GetButtonDown ("joystick button 6")) {
			Axisnmae.text = "joystick button 6";
		} else if (Input.GetButtonDown ("joystick button 7")) {
			Axisnmae.text = "joystick button 7";
		} else if (Input.GetButtonDown ("joystick button 8")) {
			Axisnmae.text = "joystick button 8";
		} else if (Input.GetButtonDown ("joystick button 9")) {
			Axisnmae.text = "joystick button 9";
		} else if (Input.GetButtonDown ("joystick button 10")) {
			Axisnmae.text = "joystick button 10";
		} else if (Input.GetButtonDown ("joystick button 11")) {
			Axisnmae.text = "joystick button 11";
		} else if (Input.GetButtonDown ("joystick button 12")) {
			Axisnmae.text = "joystick button 12";
		} else if (Input.GetButtonDown ("joystick button 13")) {
			Axisnmae.text = "joystick button 13";
		} else if (Input.GetButtonDown ("joystick button 14")) {
			Axisnmae.text = "joystick button 14";
		} else if (Input.GetButtonDown ("joystick button 15")) {
			Axisnmae.text = "joystick button 15";
		} else if (Input.GetButtonDown ("joystick button 16")) {
			Axisnmae.text = "joystick button 16";
		} else if (Input.GetButtonDown ("joystick button 17")) {
			Axisnmae.text = "joystick button 17";
		} else if (Input.GetButtonDown ("joystick button 18")) {
			Axisnmae.text = "joystick button 18";
		} else if (Input.GetButtonDown ("joystick button 19")) {
			Axisnmae.text = "joystick button 19";
		} else if (Input.GetAxis ("3rd axis") != 0) {
			Axisnmae.text = "3rd axis" + Input.GetAxis ("3rd axis");
		} else if (0 != Input.GetAxis ("4th axis")) {
			Axisnmae.text = "4th axis" + Input.GetAxis ("4th axis");
		} else if (0 != Input.GetAxis ("5th axis")) {
			Axisnmae.text = "5th axis" + Input.GetAxis ("5th axis");
		} else if (0 != Input.GetAxis ("6th axis")) {
			Axisnmae.text = "6th axis" + Input.GetAxis ("6th axis");
		} else if (0 != Input.GetAxis ("7th axis")) {
			Axisnmae.text = "7th axis" + Input.GetAxis ("7th axis");
		} else if (0 != Input.GetAxis ("8th axis")) {
			Axisnmae.text = "8th axis" + Input.GetAxis ("8th axis");
		} else if (0 != Input.GetAxis ("9th axis")) {
			Axisnmae.text = "9th axis" + Input.GetAxis ("9th axis");
		} else if (0 != Input.GetAxis ("10th axis")) {
			Axisnmae.text = "10th axis" + Input.GetAxis ("10th axis");
		}



	}
}
