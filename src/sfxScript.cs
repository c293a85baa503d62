/*
 * Applies the sfx setting from PlayerPrefs to this object's AudioSource each frame. "off" mutes
 * it, and any other value, an unset key included, restores a volume chosen by tag.
 */
using UnityEngine;

public class sfxScript : MonoBehaviour
{
    string currentState;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(PlayerPrefs.GetString("sfx") == "off")
        {
            currentState = "off";
        }
        else
        {
            currentState = "on";
        }

        if(currentState == "on")
        {
        // lowVol plays at 0.2, midVol at 0.3, and any other tag at full volume 1.
        if(this.tag == "lowVol")
        {
            GetComponent<AudioSource>().volume = 0.2f;
        }

        else if(this.tag == "midVol")
        {
            GetComponent<AudioSource>().volume = 0.3f;
        }

        else
        {
            GetComponent<AudioSource>().volume = 1f;
        }
        }

        if(currentState == "off")
        {
            GetComponent<AudioSource>().volume = 0f;
        }
    }
}
