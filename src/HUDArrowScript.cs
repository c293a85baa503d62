using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Sets the turn arrow's tint and direction each frame from mainScript.gamePhase; in any other
/// phase it keeps whatever it was last set to.
/// </summary>
public class HUDArrowScript : MonoBehaviour
{
    private GameObject main;

    void Awake()
    {
        main = GameObject.Find("main");
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // p1's turn to play his first card
        if (main.GetComponent<mainScript>().gamePhase == "playForStart")
        {
            // Color.clear hides the arrow while the opening card is chosen, though it is still
            // rotated to point at p1.
            GetComponent<SpriteRenderer>().color = Color.clear;
            transform.rotation = Quaternion.Euler(0, 0, 90);
        }

        // p1's turn to play his second card
        if (main.GetComponent<mainScript>().gamePhase == "p1Atking")
        {
            GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2f);
            transform.rotation = Quaternion.Euler(0, 0, 90);
        }

        // p2's turn to play his second card
        if (main.GetComponent<mainScript>().gamePhase == "p2Atking")
        {
            // Same faint tint as p1's attack, but rotated -90 so the arrow points the other way,
            // at p2.
            GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2f);
            transform.rotation = Quaternion.Euler(0, 0, -90);
        }
    }
}
