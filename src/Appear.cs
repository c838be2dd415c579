using UnityEngine;

public class Appear : MonoBehaviour {

    public GameObject Dia;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


    void OnEnable()
    {
        // Invoke runs on scaled time, so the dialog will not appear while Time.timeScale is 0.
        Invoke("Appear_Dia", 1.6f);

    }

     void Appear_Dia()
    {
        Dia.SetActive(true);

        // Pauses the game once the dialog is shown.
        Time.timeScale = 0;
    }

}
