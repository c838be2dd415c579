/*
 * Turns on the jet's audio after 1.8 s if the Sound preference is at most 1, then loads the stored
 * level's scene after 7.5 s.
 */
using UnityEngine;

public class LoadingSplashGame : MonoBehaviour {
	public GameObject Jet;
	// Use this for initialization
	void Start () {
		Invoke ("SoundDelay",1.8f);
			Invoke ("Start_Game", 7.5f);
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void Start_Game(){

		// The loop starts and ends at level_index, so it loads one scene.
		for (int i = Level_Manager.LM.level_index; i <= Level_Manager.LM.level_index; i++) {		
			print (i);
			Application.LoadLevel (i);
		}
		AdsManager.Instance.hideBanner ();
	}

	void SoundDelay(){
		if (PlayerPrefs.GetInt ("Sound") <= 1) {
			Jet.GetComponent<AudioSource> ().enabled = true;
		}
	}

}
