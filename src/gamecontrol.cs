using System;
using UnityEngine;

/// <summary>
/// Scene flow: enables the jet on request, records game over and reloads the scene to restart.
/// </summary>
[Serializable]
public class gamecontrol : MonoBehaviour
{
    public Transform text, player;
    public Vector3 startpos;
    private static bool createdplayer, playerdead;

    public void Start() { if (createdplayer) text.gameObject.SetActive(false); }

    public void Update()
    {
        // The key is cleared right after use so that the jet is enabled once per request.
        if (PlayerPrefs.GetString("MoveJet") == "Move")
        {

            player.GetComponent<airplane>().enabled = true;
            PlayerPrefs.SetString("MoveJet", null);
        }
        if (createdplayer && playerdead)
        {

        }
    }

    public void GameOver()
    {
        print("gameover");
        playerdead = true;
    }

    /// <summary>
    /// Reloads the current scene only before the first start or after GameOver. Any other call does
    /// nothing; the flags are static, so they outlive the reload.
    /// </summary>
    public void onstart()
    {
        if (!createdplayer || playerdead)
        {
            Application.LoadLevel(Application.loadedLevel);
            text.gameObject.SetActive(false);
            createdplayer = true;
            playerdead = false;
        }
    }
}
