/*
 * Fades the background music according to the "music" PlayerPrefs value. The value is re-read
 * every frame, and "on" is used as the default when none is stored.
 */
using UnityEngine;

public class musicScript : MonoBehaviour
{
    // data
    private AudioSource musicSound;
    public string currentState;


    // core functions
    private void Awake() {
        // Writes back the stored value, or "on" if none exists, so later GetString("music") calls
        // always find a value.
        PlayerPrefs.SetString("music", PlayerPrefs.GetString("music", "on"));
    }

    void Start()
    {
        musicSound = GetComponent<AudioSource>();
        if(PlayerPrefs.GetString("music") == "off") {
            currentState = "off";
        } else {
            currentState = "in";
        }
    }


    void Update()
    {
        if(PlayerPrefs.GetString("music") == "on") {
            currentState = "in";
        } else {
            currentState = "off";
        }

        if(currentState == "off") {
            musicSound.volume = 0f;
        }
        if(currentState == "in") {
            // Volume rises by 0.5 per second until it reaches 0.4. Starting from 0, that takes
            // about 0.8 s, and the last frame may overshoot slightly.
            if(musicSound.volume < 0.4f) {
                musicSound.volume += 0.5f * Time.deltaTime;
            }
        }
        if(currentState == "out") {
            musicSound.volume -= 0.5f * Time.deltaTime;
        }
    }
}
