/*
 * Types Level_Manager's mission text into a UI Text one letter at a time, starting whenever
 * typetext is true.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class mission_Text_typing : MonoBehaviour
{

    public Text editor;

    public AudioClip techno_type;
    AudioSource audiosource;

    public GameObject source_object;
    public static mission_Text_typing MTT;

    public bool typetext = true;

    void Start()
    {
        MTT = this;
    }
    /// <summary>
    /// Clearing typetext right after starting gives one coroutine per request.
    /// </summary>
    void Update()
    {
        if (typetext)
        {
            StartCoroutine("type_Text");
            typetext = false;
        }


    }

    /// <summary>
    /// Appends one letter every 0.04 seconds of scaled time, so a 50-character objective takes 2
    /// seconds.
    /// </summary>
    public IEnumerator type_Text()
    {
        foreach (char letter in Level_Manager.LM.mission_obj.ToCharArray())
        {
            editor.text += letter;
            yield return new WaitForSeconds(0.04f);
        }

    }

    void empty_text()
    {
        editor.text = string.Empty;
    }
}
