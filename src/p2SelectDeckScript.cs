/*
 * Shows the deck back chosen for p2 by copying the matching sprite onto this object's
 * SpriteRenderer every frame. The choice comes from the p2Deck string on the loadGame object,
 * which Awake finds by name. A value matching none of the eight names leaves the current sprite in
 * place.
 */
using UnityEngine;
using UnityEngine.UI;

public class p2SelectDeckScript : MonoBehaviour
{

    /// <summary>
    /// Null if no active loadGame object exists at Awake, in which case every chooseDeck call
    /// throws.
    /// </summary>
    GameObject loadObj;
    

    /// <summary>
    /// Assigned in the Inspector, one per deck name tested in chooseDeck.
    /// </summary>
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
    /// Rechecked each frame, so a change to p2Deck shows on the next frame. The tests are exact,
    /// case-sensitive string matches.
    /// </summary>
    void chooseDeck()
    {

        if(loadObj.GetComponent<loadGameScript>().p2Deck == "doodle")
        {
            GetComponent<SpriteRenderer>().sprite = doodleDeck;
        }

        if(loadObj.GetComponent<loadGameScript>().p2Deck == "OG")
        {
            GetComponent<SpriteRenderer>().sprite = OGDeck;
        }

        if(loadObj.GetComponent<loadGameScript>().p2Deck == "grey")
        {
            GetComponent<SpriteRenderer>().sprite = greyDeck;
        }

        if(loadObj.GetComponent<loadGameScript>().p2Deck == "wood")
        {
            GetComponent<SpriteRenderer>().sprite = woodDeck;
        }

        if(loadObj.GetComponent<loadGameScript>().p2Deck == "KOG")
        {
            GetComponent<SpriteRenderer>().sprite = KOGDeck;
        }

        if(loadObj.GetComponent<loadGameScript>().p2Deck == "beast")
        {
            GetComponent<SpriteRenderer>().sprite = beastDeck;
        }

        if(loadObj.GetComponent<loadGameScript>().p2Deck == "leaf")
        {
            GetComponent<SpriteRenderer>().sprite = leafDeck;
        }

        if(loadObj.GetComponent<loadGameScript>().p2Deck == "stoner")
        {
            GetComponent<SpriteRenderer>().sprite = stonerDeck;
        }
    }

   
}
