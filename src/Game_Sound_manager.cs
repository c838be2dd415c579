/*
 * Saves and toggles two audio switches, sound and music, through PlayerPrefs. Awake finds the
 * tagged audio objects and restores the saved state onto them and onto the button sprites.
 * manage_sound and manage_music read the Sound_on and Music_on flags to decide which way to flip,
 * then save the new state and apply it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game_Sound_manager : MonoBehaviour {

	public Sprite SoundOnImage;

	public Sprite SoundOffImage;

	public Sprite MusicOnImage;

	public Sprite MusicOffImage;

	public Button Sound_btn;

	public Button Music_btn;
	GameObject Menu_music;
	GameObject Menu_Sound;
	GameObject Menu_Sound1;
	bool Sound_on = true;
	bool Music_on = true;


	void Awake (){

		// Sets game time back to normal speed.
		Time.timeScale = 1;

			
		// These lookups must run before the saved settings below are applied, because those
		// settings switch these objects.
		Menu_music = GameObject.FindGameObjectWithTag ("Music");
		Menu_Sound = GameObject.FindGameObjectWithTag ("GameSound");
		Menu_Sound1 = GameObject.FindGameObjectWithTag ("Player");


		// Sound is stored as 2 for off and 1 for on. Any other value, such as the 0 that GetInt
		// returns for a missing key, leaves the scene defaults in place and Sound_on at true.
		if (PlayerPrefs.GetInt ("Sound") == 2) {


			Sound_btn.image.sprite = SoundOffImage;
			Menu_Sound.SetActive (false);

			Menu_Sound1.GetComponent<AudioSource> ().enabled = false;
			Sound_on = false;

		} 
		if (PlayerPrefs.GetInt ("Sound") == 1) {


			Sound_btn.image.sprite = SoundOnImage;
			Menu_Sound.SetActive (true);
			Menu_Sound1.GetComponent<AudioSource> ().enabled = true;
			Sound_on = true;


		}

		// Music uses 12 for off and 11 for on, handled the same way.
		if (PlayerPrefs.GetInt ("Music") == 12) {

			Music_btn.image.sprite = MusicOffImage;
			Menu_music.SetActive (false);
			Music_on = false;
		}

		if (PlayerPrefs.GetInt ("Music") == 11) {

			Music_btn.image.sprite = MusicOnImage;
			Menu_music.SetActive (true);
			Music_on = true;

		}

	}
	void Start () {
		
		
	}
	

	void Update () {



	}

	public void manage_music(){

		if (Music_on) {


			Music_btn.image.sprite = MusicOffImage;
			PlayerPrefs.SetInt ("Music", 12);


			Menu_music.SetActive (false);

			Music_on = false;
		} else {

			Music_btn.image.sprite = MusicOnImage;
			PlayerPrefs.SetInt ("Music", 11);

			Menu_music.SetActive (true);
			print ("2");
			Music_on = true;


		}

	}



	public void manage_sound(){

		if (Sound_on) {


			Sound_btn.image.sprite = SoundOffImage;
			PlayerPrefs.SetInt ("Sound", 2);


			Menu_Sound.SetActive (false);
			Menu_Sound1.GetComponent<AudioSource> ().enabled = false;

			Sound_on = false;
		} else {

			Sound_btn.image.sprite = SoundOnImage;
			PlayerPrefs.SetInt ("Sound", 1);


			Menu_Sound.SetActive (true);
			Menu_Sound1.GetComponent<AudioSource> ().enabled = true;
			Sound_on = true;

		}

	}
}
