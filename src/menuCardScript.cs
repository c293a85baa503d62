/*
 * Shows the deck cards on the card menu. Each card is known by its GameObject name and stays
 * blacked out until the level in loadDataScript on "loadData" reaches its unlock value. Clicking
 * an unlocked card stores that deck choice in the PlayerPrefs key "p1Deck" and in
 * loadDataScript.p1DeckSelected. It also moves the "selectedCardText" marker onto the chosen card.
 * Start puts the marker on the card matching the saved preference, so the menu opens showing the
 * earlier choice. "doodle" has no level requirement, and the other seven cards unlock at levels 1
 * through 7 in the order they are checked.
 */
using UnityEngine;

public class menuCardScript : MonoBehaviour
{
    // data
    private GameObject loadedData;
    private GameObject selectedText;

    private bool isSelected;


    // core functions
    private void Awake() {
        loadedData = GameObject.Find("loadData");
        selectedText = GameObject.Find("selectedCardText");
    }

    void Start()
    {
        // The saved value matches the object name for every card except "standard", which is
        // stored as "OG". If the stored value matches none of these checks, the marker stays where
        // the scene placed it.
        if(PlayerPrefs.GetString("p1Deck") == "doodle" && gameObject.name == "doodle") {
            // Only x and y come from the card; z is forced to 0, so the marker keeps one depth
            // whatever the card's own z.
            selectedText.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        }
        if(PlayerPrefs.GetString("p1Deck") == "OG" && gameObject.name == "standard") {
            selectedText.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        }
        if(PlayerPrefs.GetString("p1Deck") == "grey" && gameObject.name == "grey") {
            selectedText.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        }
        if(PlayerPrefs.GetString("p1Deck") == "wood" && gameObject.name == "wood") {
            selectedText.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        }
        if(PlayerPrefs.GetString("p1Deck") == "KOG" && gameObject.name == "KOG") {
            selectedText.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        }
        if(PlayerPrefs.GetString("p1Deck") == "beast" && gameObject.name == "beast") {
            selectedText.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        }
        if(PlayerPrefs.GetString("p1Deck") == "leaf" && gameObject.name == "leaf") {
            selectedText.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        }
        if(PlayerPrefs.GetString("p1Deck") == "stoner" && gameObject.name == "stoner") {
            selectedText.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        }
    }


    /// <summary>
    /// Runs every frame, so a level change while the menu is open recolours the cards at once. Each
    /// card is black while level is below its threshold and untinted white otherwise. For example,
    /// at level 3, standard, grey and wood show normally while KOG, beast, leaf and stoner stay
    /// black. The "doodle" card has no branch here, so its colour is never touched.
    /// </summary>
    void Update()
    {
        if(gameObject.name == "standard") {
            if(loadedData.GetComponent<loadDataScript>().level < 1) {
                GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f);
            } else {
                GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
            }
        }
        if(gameObject.name == "grey") {
            if(loadedData.GetComponent<loadDataScript>().level < 2) {
                GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f);
            } else {
                GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
            }
        }
        if(gameObject.name == "wood") {
            if(loadedData.GetComponent<loadDataScript>().level < 3) {
                GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f);
            } else {
                GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
            }
        }
        if(gameObject.name == "KOG") {
            if(loadedData.GetComponent<loadDataScript>().level < 4) {
                GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f);
            } else {
                GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
            }
        }
        if(gameObject.name == "beast") {
            if(loadedData.GetComponent<loadDataScript>().level < 5) {
                GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f);
            } else {
                GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
            }
        }
        if(gameObject.name == "leaf") {
            if(loadedData.GetComponent<loadDataScript>().level < 6) {
                GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f);
            } else {
                GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
            }
        }
        if(gameObject.name == "stoner") {
            if(loadedData.GetComponent<loadDataScript>().level < 7) {
                GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f);
            } else {
                GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
            }
        }
    }


    // movements
    private void OnMouseUp() {
        // Each card after doodle needs level at or above the same threshold Update uses for its
        // colour, so a blacked-out card ignores clicks. At level 4, for example, any card up to
        // KOG can be chosen, but beast cannot.
        if(gameObject.name == "doodle") {
            selectedText.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
            // The choice is written to PlayerPrefs, which persists between runs. It is also
            // written to loadDataScript.p1DeckSelected, the in-scene copy.
            PlayerPrefs.SetString("p1Deck", "doodle");
            loadedData.GetComponent<loadDataScript>().p1DeckSelected = "doodle";
        }
        if(gameObject.name == "standard" && loadedData.GetComponent<loadDataScript>().level >= 1) {
            selectedText.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
            // The "standard" card is saved as "OG", the same value Start compares against for this
            // card.
            PlayerPrefs.SetString("p1Deck", "OG");
            loadedData.GetComponent<loadDataScript>().p1DeckSelected = "OG";
        }
        if(gameObject.name == "grey" && loadedData.GetComponent<loadDataScript>().level >= 2) {
            selectedText.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
            PlayerPrefs.SetString("p1Deck", "grey");
            loadedData.GetComponent<loadDataScript>().p1DeckSelected = "grey";
        }
        if(gameObject.name == "wood" && loadedData.GetComponent<loadDataScript>().level >= 3) {
            selectedText.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
            PlayerPrefs.SetString("p1Deck", "wood");
            loadedData.GetComponent<loadDataScript>().p1DeckSelected = "wood";
        }
        if(gameObject.name == "KOG" && loadedData.GetComponent<loadDataScript>().level >= 4) {
            selectedText.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
            PlayerPrefs.SetString("p1Deck", "KOG");
            loadedData.GetComponent<loadDataScript>().p1DeckSelected = "KOG";
        }
        if(gameObject.name == "beast" && loadedData.GetComponent<loadDataScript>().level >= 5) {
            selectedText.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
            PlayerPrefs.SetString("p1Deck", "beast");
            loadedData.GetComponent<loadDataScript>().p1DeckSelected = "beast";
        }
        if(gameObject.name == "leaf" && loadedData.GetComponent<loadDataScript>().level >= 6) {
            selectedText.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
            PlayerPrefs.SetString("p1Deck", "leaf");
            loadedData.GetComponent<loadDataScript>().p1DeckSelected = "leaf";
        }
        if(gameObject.name == "stoner" && loadedData.GetComponent<loadDataScript>().level >= 7) {
            selectedText.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
            PlayerPrefs.SetString("p1Deck", "stoner");
            loadedData.GetComponent<loadDataScript>().p1DeckSelected = "stoner";
        }
    }

}
