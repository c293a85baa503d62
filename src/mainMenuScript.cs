/*
 * Moves the menu camera between screens laid out on a grid, driven by the public menuState string.
 * Each frame Update picks the handler for the current state, and that handler eases the camera
 * toward its screen's position while keeping z at -10. whatToLoad is only stored here, for the
 * fade screen to read.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class mainMenuScript : MonoBehaviour
{
    private GameObject cameraObj;

    public string menuState;

    public int cardPage;

    public string whatToLoad;

    void Awake()
    {
        cameraObj = GameObject.Find("Main Camera");
    }

    // Start is called before the first frame update
    void Start()
    {
        cardPage = 0;
        menuState = "start";
    }

    // Update is called once per frame
    void Update()
    {
        if (menuState == "start")
        {
            startScreen();
        }
        if (menuState == "main")
        {
            mainMenu();
        }
        if (menuState == "cards")
        {
            cardsMenu();
        }
        if (menuState == "more")
        {
            moreMenu();
        }
        if (menuState == "audio")
        {
            audioMenu();
        }
        if (menuState == "credits")
        {
            creditsMenu();
        }
    }

    void startScreen()
    {
        // Lerp with a factor of 5 * deltaTime covers a share of the remaining distance each frame,
        // about 8% at 60 frames per second. The camera therefore slows as it nears the target and
        // never lands exactly on it.
        cameraObj.transform.position = Vector3.Lerp(cameraObj.transform.position, new Vector3(-20,0,-10), 5 * Time.deltaTime);
    }

    void mainMenu()
    {
        cameraObj.transform.position = Vector3.Lerp(cameraObj.transform.position, new Vector3(0,0,-10), 5 * Time.deltaTime);
    }

    void cardsMenu()
    {
        if (cardPage == 0)
        {
            cameraObj.transform.position = Vector3.Lerp(cameraObj.transform.position, new Vector3(20,0,-10), 5 * Time.deltaTime);
        }
        // cardPage picks the horizontal position inside the cards screen. A value other than 0 or
        // 1 leaves the camera where it is.
        if (cardPage == 1)
        {
            cameraObj.transform.position = Vector3.Lerp(cameraObj.transform.position, new Vector3(26.59f,0,-10), 5 * Time.deltaTime);
        }
    }

    void moreMenu()
    {
        cameraObj.transform.position = Vector3.Lerp(cameraObj.transform.position, new Vector3(0,-20,-10), 5 * Time.deltaTime);   
    }

    void audioMenu()
    {
        cameraObj.transform.position = Vector3.Lerp(cameraObj.transform.position, new Vector3(-20,-20,-10), 5 * Time.deltaTime);   
    }

    void creditsMenu()
    {
        cameraObj.transform.position = Vector3.Lerp(cameraObj.transform.position, new Vector3(20,-20,-10), 5 * Time.deltaTime);   
    }
}
