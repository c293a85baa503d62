/*
 * Chooses the computer opponent's deck name from the saved level. The level and player one's deck
 * are read once in Start, and level 0 to 6 is mapped onto a deck every frame.
 */
using UnityEngine;

public class loadGameScript : MonoBehaviour
{
    // Start is called before the first frame update
    public int level;

    public string p1Deck;
    public string p2Deck;

    void Start()
    {
        p1Deck = PlayerPrefs.GetString("p1Deck") ;
        level = PlayerPrefs.GetInt("level");
    }

    // Update is called once per frame
    void Update()
    {
        // A level outside 0 to 6 matches no branch, so p2Deck keeps its previous value.
        if (level == 0)
        {
            p2Deck = "OG";
        }
        if (level == 1)
        {
            p2Deck = "grey";
        }
        if (level == 2)
        {
            p2Deck = "wood";
        }

        if (level == 3)
        {
            p2Deck = "KOG";
        }
        if (level == 4)
        {
            p2Deck = "beast";
        }
        if (level == 5)
        {
            p2Deck = "leaf";
        }

        if (level == 6)
        {
            p2Deck = "stoner";
        }
    }
}
