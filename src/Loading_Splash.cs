using UnityEngine;

public class Loading_Splash : MonoBehaviour {
	bool ShowOnce;
	// Use this for initialization
	void Start () {
		// The interstitial is requested two seconds before level selection loads at four seconds.
		Invoke ("Show_Ad",2f);
		Invoke ("load_level",4f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void load_level() {
		Application.LoadLevel ("Level_Selection");
	}
	void Show_Ad()
	{	
		AdsManager.Instance.ShowInterstitail ();
	}
}
