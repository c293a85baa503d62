/*
 * Drives a menu button sprite: it rests at 20% alpha, goes fully opaque while the mouse is over
 * it, and on release asks the sound object to play a card sound. It then changes fields on the
 * mainMenuScript of the "menu" object, with the action chosen only by this GameObject's name.
 */
using UnityEngine;

public class menuButtonScript : MonoBehaviour
{
    // data
    private GameObject cardSounds;
    private GameObject mainMenuObj;


    // core functions
    private void Awake() {
        // Both objects are found by name once in Awake; if either is absent, GameObject.Find
        // returns null and OnMouseUp fails when it uses it.
        cardSounds = GameObject.Find("p1CardSounds");
        mainMenuObj = GameObject.Find("menu");
    }

    void Start()
    {
        // Alpha 0.2 is the resting look, and OnMouseExit restores that same value.
        GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.2f);
    }


    void Update()
    {
        
    }


    // movements
    private void OnMouseOver() {
        GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    }
    private void OnMouseExit() {
        GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.2f);
    }
    private void OnMouseUp() {
        cardSounds.GetComponent<p1SoundsScript>().currentState = "play";
        if(gameObject.name == "startButton") {
            mainMenuObj.GetComponent<mainMenuScript>().menuState = "main";
        }
        if(gameObject.name == "playButton") {
            // The play button does not load a scene here. It sets the blackScreen state to "in"
            // and sets whatToLoad, and other scripts act on those values.
            GameObject.Find("blackScreen").GetComponent<blackScreenMenuScript>().currentState = "in";
            mainMenuObj.GetComponent<mainMenuScript>().whatToLoad = "Game";
        }
        if(gameObject.name == "cardsButton") {
            mainMenuObj.GetComponent<mainMenuScript>().menuState = "cards";
        }
        if(gameObject.name == "moreButton") {
            mainMenuObj.GetComponent<mainMenuScript>().menuState = "more";
        }
        if(gameObject.name == "audioButton") {
            mainMenuObj.GetComponent<mainMenuScript>().menuState = "audio";
        }
        if(gameObject.name == "creditsButton") {
            mainMenuObj.GetComponent<mainMenuScript>().menuState = "credits";
        }
        if(gameObject.name == "backMainButton") {
            // Returning to main resets cardPage to 0, so the cards menu reopens on its first page.
            mainMenuObj.GetComponent<mainMenuScript>().cardPage = 0;
            mainMenuObj.GetComponent<mainMenuScript>().menuState = "main";
        }
        if(gameObject.name == "backMoreButton") {
            mainMenuObj.GetComponent<mainMenuScript>().menuState = "more";
        }
        if(gameObject.name == "cardsMenuBack") {
            // Each click moves cardPage by exactly one, and this method does not clamp it. Any
            // range on cardPage is kept outside this method.
            mainMenuObj.GetComponent<mainMenuScript>().cardPage--;
        }
        if(gameObject.name == "cardsMenuNext") {
            mainMenuObj.GetComponent<mainMenuScript>().cardPage++;
        }
    }

}
