/*
 * Shows and stores the on/off choice for music and for sound effects. One copy of this script sits
 * on each of four buttons, and the copies are told apart by GameObject name. Update reads the
 * "music" and "sfx" PlayerPrefs strings every frame and highlights the button that matches the
 * stored choice. OnMouseUp writes a clicked button's value back, so every copy follows a click by
 * its next Update.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class audioSettingsScript : MonoBehaviour
{
    private bool onOffState;
    private bool sfxOnOffState;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A stored value other than "on" or "off" leaves the flag as it was; the flag starts out
        // false, so the off button is then shown as active.
        if (PlayerPrefs.GetString("music") == "off")
        {
            onOffState = false;
        }

        if (PlayerPrefs.GetString("music") == "on")
        {
            onOffState = true;
        }

        if (onOffState == false)
        {
            musicOff();
        }

        if (onOffState == true)
        {
            musicOn();
        }

        if (PlayerPrefs.GetString("sfx") == "off")
        {
            sfxOnOffState = false;
        }
        
        if (PlayerPrefs.GetString("sfx") == "on")
        {
            sfxOnOffState = true;
        }

        if (sfxOnOffState == false)
        {
            sfxOff();
        }

        if (sfxOnOffState == true)
        {
            sfxOn();
        }
    }

    /// <summary>
    /// The chosen button is drawn fully opaque and its partner at 0.2 alpha. A button whose name
    /// fits neither branch is left untouched.
    /// </summary>
    void musicOff()
    {
        if (name == "musicOff")
        {
            GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
        }
        if (name == "musicOn")
        {
            GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.2f);
        }
    }

    void musicOn()
    {
        if (name == "musicOn")
        {
            GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
        }
        if (name == "musicOff")
        {
            GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.2f);
        }
    }

    void sfxOff()
    {
        if (name == "sfxOff")
        {
            GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
        }
        if (name == "sfxOn")
        {
            GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.2f);
        }
    }

    void sfxOn()
    {
        if (name == "sfxOn")
        {
            GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
        }
        if (name == "sfxOff")
        {
            GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.2f);
        }
    }

    void OnMouseUp()
    {
        if (name == "musicOff")
        {
            // The pref is what the other copies of this script read; the local flag is overwritten
            // from the pref on the next Update anyway.
            PlayerPrefs.SetString("music", "off");
            onOffState = false;
        }
        if (name == "musicOn")
        {
            PlayerPrefs.SetString("music", "on");
            onOffState = true;
        }

        if (name == "sfxOn")
        {
            PlayerPrefs.SetString("sfx", "on");
            sfxOnOffState = true;
        }
        if (name == "sfxOff")
        {
            PlayerPrefs.SetString("sfx", "off");
            sfxOnOffState = false;
        }
    }
}
