using UnityEngine;

public class ShakeScreen : MonoBehaviour {
	public float shake = 1f;
	public float shakeAmount = 0.7f;
	public float decreaseFactor = 1f;
	float S_Time = 0f;
	// Use this for initialization
	void Start () {
	
	}

	void LateUpdate () {
		
		if (F3DFXController.instance.IsShake){
					
			// Each frame of the first 0.7 s of a shake adds random offsets of up to 0.2 on x and y.
			if (S_Time < 0.7f){
				S_Time += Time.deltaTime;
					transform.localPosition = new Vector3 (transform.localPosition.x + Random.Range (-0.2f, 0.2f), transform.localPosition.y + Random.Range (-0.2f, 0.2f), transform.localPosition.z);
				} 
			}else {
			S_Time = 0f;
					
			// Without shake, the camera eases back toward its local origin at a rate of 3 per
			// second.
			transform.localPosition = Vector3.Lerp (new Vector3 (transform.localPosition.x, transform.localPosition.y, transform.localPosition.z), new Vector3 (0, 0, 0), 3 * Time.deltaTime);

			}
		
			
	}
}
