/*
 * Plays one of four card-lay clips at random when another script sets currentState to "play", then
 * returns to "idle". While idle, a new random index is drawn every frame, so the clip played comes
 * from the last idle frame before the request.
 */
using UnityEngine;

public class p1SoundsScript : MonoBehaviour
{
    // data
    public string currentState;

    private GameObject p1CS1;
    private GameObject p1CS2;
    private GameObject p1CS3;
    private GameObject p1CS4;

    /// <summary>
    /// Starts at 0, so a "play" request before any idle frame plays p1CS1.
    /// </summary>
    private int cardLaySelector = 0;


    // core functions
    private void Awake() {
        p1CS1 = GameObject.Find("p1CS1");
        p1CS2 = GameObject.Find("p1CS2");
        p1CS3 = GameObject.Find("p1CS3");
        p1CS4 = GameObject.Find("p1CS4");
    }

    void Start()
    {
        
    }

    
    void Update()
    {   
        if(currentState == "idle") {
            // The integer overload of Random.Range excludes the upper bound, giving 0–3, one index
            // per AudioSource.
            cardLaySelector = Random.Range(0, 4);
        }
        if(currentState == "play") {
            playSound();
        }
    }


    private void playSound() {
        if(cardLaySelector == 0) {
            p1CS1.GetComponent<AudioSource>().Play();
            // Switching back to "idle" right after Play makes each "play" request produce one clip
            // rather than one per frame.
            currentState = "idle";
        }
        if(cardLaySelector == 1) {
            p1CS2.GetComponent<AudioSource>().Play();
            currentState = "idle";
        }
        if(cardLaySelector == 2) {
            p1CS3.GetComponent<AudioSource>().Play();
            currentState = "idle";
        }
        if(cardLaySelector == 3) {
            p1CS4.GetComponent<AudioSource>().Play();
            currentState = "idle";
        }
    }


}
