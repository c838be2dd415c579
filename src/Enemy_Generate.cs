using UnityEngine;

public class Enemy_Generate : MonoBehaviour {

    public GameObject other_Enemy;
	// Use this for initialization
	void Start () {
        EnemyJetFire.Getactive = true;
	}
	
    // Update is called once per frame
    void Update()
    {
        // When every child enemy of this holder is gone, the next enemy group is switched on. This
        // is checked every frame, so SetActive keeps being called afterward.
        if (this.gameObject.transform.childCount == 0 && other_Enemy != null)
            other_Enemy.SetActive(true);

    }
}
