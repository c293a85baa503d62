using UnityEngine;

/// <summary>
/// Hidden unlock: five clicks on "hacks1", then five on "hacks2", change the menu.
/// </summary>
public class hacksScript : MonoBehaviour
{
    private GameObject loadData;
    private GameObject angry1;
    private GameObject angry2;
    

    private int firstLayer;
    private int secondLayer;

    void Awake()
    {
        loadData = GameObject.Find("loadData");

        angry1 = GameObject.Find("angry1");
        angry2 = GameObject.Find("angry2");
    }
    // Start is called before the first frame update
    void Start()
    {
        // The first counter comes from PlayerPrefs, so a finished first layer is kept between
        // sessions; the second counter starts at 0 each time.
        firstLayer = PlayerPrefs.GetInt("hacks1");
    }

    // Update is called once per frame
    void Update()
    {
        // once pass first layer, make changes
        if (firstLayer == 5)
        {
            PlayerPrefs.SetInt("hacks1", 5);
            angry1.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.4f);
        }

        // once pass second layer, make changes
        if (secondLayer == 5)
        {
            // Sets loadDataScript.level to 6, the last deck in loadGameScript's ladder; this is
            // not saved to PlayerPrefs here.
            loadData.GetComponent<loadDataScript>().level = 6;
            angry2.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.4f);
        }
    }

    // Once players hack the first 5 cards, changes will be made in the menu
    void OnMouseUp()
    {
        if (name == "hacks1" && firstLayer < 5)
        {
            firstLayer++;
        }

        // The second layer counts only once the first has reached 5.
        if (name == "hacks2" && PlayerPrefs.GetInt("hacks1") == 5 && secondLayer < 5)
        {
            secondLayer++;
        }
    }
}
