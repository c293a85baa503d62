/*
 * Shows player one's selected deck on this menu card. Every frame it reads the deck name held by
 * the "loadData" object's loadDataScript and turns it into a sprite choice. Each supported deck
 * name has its own sprite field, and chooseDeck swaps the SpriteRenderer's sprite to the one that
 * matches.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class mainMenuCardScript : MonoBehaviour
{
    private GameObject loadObj;

    public Sprite OGDeck;
    public Sprite doodleDeck;
    public Sprite greyDeck;
    public Sprite woodDeck;
    public Sprite KOGDeck;
    public Sprite beastDeck;
    public Sprite leafDeck;
    public Sprite stonerDeck;
    

    void Awake()
    {
        loadObj = GameObject.Find("loadData");
    }
    // Update is called once per frame
    void Update()
    {
        // Because this runs every frame, a deck change on loadDataScript shows up without any
        // extra call.
        chooseDeck();
    }

    void chooseDeck()
    {
        // loadDataScript falls back to "doodle" when no deck is saved, so this sprite is shown on
        // a first run. A name that matches no branch leaves the current sprite in place.
        if (loadObj.GetComponent<loadDataScript>().p1DeckSelected == "doodle")
        {
            GetComponent<SpriteRenderer>().sprite = doodleDeck;
        }

        if (loadObj.GetComponent<loadDataScript>().p1DeckSelected == "OG")
        {
            GetComponent<SpriteRenderer>().sprite = OGDeck;
        }

        if (loadObj.GetComponent<loadDataScript>().p1DeckSelected == "grey")
        {
            GetComponent<SpriteRenderer>().sprite = greyDeck;
        }

        if (loadObj.GetComponent<loadDataScript>().p1DeckSelected == "wood")
        {
            GetComponent<SpriteRenderer>().sprite = woodDeck;
        }

        if (loadObj.GetComponent<loadDataScript>().p1DeckSelected == "KOG")
        {
            GetComponent<SpriteRenderer>().sprite = KOGDeck;
        }

        if (loadObj.GetComponent<loadDataScript>().p1DeckSelected == "beast")
        {
            GetComponent<SpriteRenderer>().sprite = beastDeck;
        }

        if (loadObj.GetComponent<loadDataScript>().p1DeckSelected == "leaf")
        {
            GetComponent<SpriteRenderer>().sprite = leafDeck;
        }

        if (loadObj.GetComponent<loadDataScript>().p1DeckSelected == "stoner")
        {
            GetComponent<SpriteRenderer>().sprite = stonerDeck;
        }
    }
    
}
