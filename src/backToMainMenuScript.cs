using UnityEngine;
using UnityEngine.SceneManagement;

public class backToMainMenuScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnMouseUp()
    {
        if (name == "winToMainMenu")
        {
            // Winning moves the ladder up one; loadGameScript maps levels 0 to 6 to rival decks.
            PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level") +1);
            Application.LoadLevel("Menu");
        }

        // Losing returns without changing the level, so the same rival comes back.
        if (name == "loseToMainMenu")
        {
            Application.LoadLevel("Menu");
        }
            
    }
}
