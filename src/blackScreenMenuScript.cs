/*
 * Fades a full-screen sprite out when the menu opens and back in before leaving it, then loads the
 * scene that the "menu" object's mainMenuScript asks for.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class blackScreenMenuScript : MonoBehaviour
{
    private GameObject mainMenu;

    public string currentState;

    private bool completeFill;

    void Awake()
    {
        mainMenu = GameObject.Find("menu");
    }

    // Start is called before the first frame update
    void Start()
    {
        currentState = "out";
    }

    // Update is called once per frame
    void Update()
    {
        // Fading out
        if (currentState == "out" && GetComponent<SpriteRenderer>().color.a >= 0)
        {
            // At 0.2 alpha per second, a fade from fully opaque takes about 5 seconds, and it
            // stops once alpha drops below zero.
            GetComponent<SpriteRenderer>().color -= new Color (0,0,0,0.2f) * Time.deltaTime;
        }

        // Fading in
        if (currentState == "in")
        {
            GetComponent<SpriteRenderer>().color += new Color (0,0,0,0.5f) * Time.deltaTime;
            if (GetComponent<SpriteRenderer>().color.a >= 1)
            {
                // completeFill is never cleared here, so loadSomething runs every frame once the
                // screen is full. If whatToLoad is anything other than "Game", nothing loads.
                completeFill = true;
            }
        }

        if (completeFill)
        {
            loadSomething();
        }
    }

    void loadSomething()
    {
        // loading the game
        if (mainMenu.GetComponent<mainMenuScript>().whatToLoad == "Game")
        {
            Application.LoadLevel("Game");
        }
    }
}
