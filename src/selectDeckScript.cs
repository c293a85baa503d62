/*
 * Shows the deck back chosen for p1. Every frame the p1Deck string on the loadGame object, found
 * by name in Awake, selects one of eight Inspector sprites for this object's SpriteRenderer. A
 * value matching none of them leaves the sprite unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class selectDeckScript : MonoBehaviour
{
    /// <summary>
    /// Null if no active loadGame object exists at Awake, in which case every chooseDeck call
    /// throws.
    /// </summary>
    GameObject loadObj;

    public Sprite OGDeck;
    public Sprite doodleDeck;
    public Sprite greyDeck;
    public Sprite woodDeck;
    public Sprite KOGDeck;
    public Sprite beastDeck;
    public Sprite leafDeck;
    public Sprite stonerDeck;

    private void Awake()
    {
        loadObj = GameObject.Find("loadGame");
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        chooseDeck();    
    }

    /// <summary>
    /// The checks run in sequence with exact, case-sensitive string matches. A string can equal
    /// only one name, so at most one sprite is set per frame.
    /// </summary>
    void chooseDeck()
    {

        if(loadObj.GetComponent<loadGameScript>().p1Deck == "doodle")
        {
            GetComponent<SpriteRenderer>().sprite = doodleDeck;
        }

        if(loadObj.GetComponent<loadGameScript>().p1Deck == "OG")
        {
            GetComponent<SpriteRenderer>().sprite = OGDeck;
        }

        if(loadObj.GetComponent<loadGameScript>().p1Deck == "grey")
        {
            GetComponent<SpriteRenderer>().sprite = greyDeck;
        }

        if(loadObj.GetComponent<loadGameScript>().p1Deck == "wood")
        {
            GetComponent<SpriteRenderer>().sprite = woodDeck;
        }

        if(loadObj.GetComponent<loadGameScript>().p1Deck == "KOG")
        {
            GetComponent<SpriteRenderer>().sprite = KOGDeck;
        }

        if(loadObj.GetComponent<loadGameScript>().p1Deck == "beast")
        {
            GetComponent<SpriteRenderer>().sprite = beastDeck;
        }

        if(loadObj.GetComponent<loadGameScript>().p1Deck == "leaf")
        {
            GetComponent<SpriteRenderer>().sprite = leafDeck;
        }

        if(loadObj.GetComponent<loadGameScript>().p1Deck == "stoner")
        {
            GetComponent<SpriteRenderer>().sprite = stonerDeck;
        }
    }

   
}
