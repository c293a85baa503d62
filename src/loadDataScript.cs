using UnityEngine;

public class loadDataScript : MonoBehaviour
{
    // Start is called before the first frame update
    
    public int level;

    public string p1DeckSelected;

    void Start()
    {
        // Defaults to level 0 and the "doodle" deck on first run when nothing is saved.
        level = PlayerPrefs.GetInt("level", 0);
        p1DeckSelected = PlayerPrefs.GetString("p1Deck", "doodle");
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }
}
