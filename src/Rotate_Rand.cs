using UnityEngine;

/// <summary>
/// Every 6 s, starting after 2 s, sets the Animator's rotate integer to 1 or 2 in turn, after
/// delays of 5 s and 3 s; this only starts if the random start value, 0 to 4, is 1 or 2.
/// </summary>
public class Rotate_Rand : MonoBehaviour {
	int Rot=1;
	// Use this for initialization
	void Start () {
		Rot = Random.Range (0,5);
		InvokeRepeating ("Normal_Rotation",2f,6f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void first_Rotation (){
		GetComponent<Animator> ().SetInteger ("rotate",1);
		Rot = 2;
	}
	void Second_Rotation (){
		GetComponent<Animator> ().SetInteger ("rotate",2);
		Rot = 1;
	}

	void Normal_Rotation(){
		if (Rot == 1) {
			Invoke ("first_Rotation", 5f);
		}
		if (Rot == 2) {
			Invoke ("Second_Rotation", 3f);
		}
	}
}
