using UnityEngine;

/// <summary>
/// Sets the jet's named animation clip to half speed at start. SecondAnim plays the same clip
/// backwards at full speed and sets it back to half speed 2 s later.
/// </summary>
public class Random_Anim : MonoBehaviour {
	int i=2;
	public GameObject Jet;

	// Use this for initialization
	void Start () {
		FirstAnim ();
	}
	
	// Update is called once per frame
	void Update () {
	}




	void All_Anim(){

		// i is set only at its declaration, to 2, so this branch schedules FirstAnim after 2 s.
		if (i == 2) {
			Invoke ("FirstAnim", 2f);
			print ("2nd....");
		} 
		if (i == 1) {
			Invoke ("SecondAnim", 9f);

		}
	}

	public void FirstAnim(){
		Jet.GetComponent<Animation>()["Armature.002|Armature.002|Armature.002|Action|Armature.002|Action"].speed = 0.5f;
	}

	public void SecondAnim(){
		Jet.GetComponent<Animation>()["Armature.002|Armature.002|Armature.002|Action|Armature.002|Action"].speed = -1f;
		Jet.GetComponent<Animation> ().Play ("Armature.002|Armature.002|Armature.002|Action|Armature.002|Action");
		Invoke ("FirstAnim", 2f);
	}
}
