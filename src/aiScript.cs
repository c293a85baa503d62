/*
 * Drives the computer opponent's card choice for each game phase, read from the "main" object's
 * mainScript. Every frame Update checks gamePhase and calls the matching handler. A handler only
 * acts while moveState is in one of its "thinking" states: it counts thinkingTime down in seconds,
 * then rolls cardSelected as 0, 1 or 2 and switches moveState to the matching "play" state.
 * Nothing in this class moves moveState out of a play state, so the next thinking state has to be
 * set from outside. rockLock, paperLock and sciLock bar cards 0, 1 and 2 in the later combo picks,
 * and they are cleared whenever gameState is "reset".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class aiScript : MonoBehaviour
{
    private GameObject main;

    public GameObject rockCard;
    public GameObject paperCard;
    public GameObject sciCard;

    public string movementState;    /* states ~ invisible, ready, att, guard, retreat */
    public string moveState;    /* states ~ thinking, played */

    /// <summary>
    /// Seconds left before the next pick. It is set from Random.Range with int bounds, so it is
    /// always a whole 0, 1 or 2 seconds, or 1 or 2 in the combo steps. A value of 0 makes the pick
    /// happen on the next handler call.
    /// </summary>
    private float thinkingTime;

    /// <summary>
    /// Index of the chosen card: 0 is rock, 1 paper and 2 scissors, going by which lock each value
    /// is tested against in the combo steps.
    /// </summary>
    public int cardSelected;

    public bool rockLock;
    public bool paperLock;
    public bool sciLock;

    public bool randomisingOrder;

    public bool card1Slot;
    public bool card2Slot;
    public bool card3Slot;
    

    void Awake()
    {
        main = GameObject.Find("main");
    }

    // Start is called before the first frame update
    void Start()
    {
        // Random.Range with int arguments excludes the upper bound, so the first delay is 0, 1 or
        // 2 seconds.
        thinkingTime = Random.Range(0,3);
        moveState = "thinkingFirstMove";
    }

    // Update is called once per frame
    void Update()
    {
        // unlock card options when the game state is at reset
        if (main.GetComponent<mainScript>().gameState == "reset")
        {
            // These are cleared on every frame that the reset state lasts, so no card stays barred
            // once gameState reaches reset.
            rockLock = false;
            paperLock = false;
            sciLock = false;
        }

        // first card, the magic
        if (main.GetComponent<mainScript>().gamePhase == "playForStart" && main.GetComponent<mainScript>().p1Card1Selected)
        {
            // The opening pick only runs once player one has chosen card 1, so the AI's delay only
            // starts counting after the player commits.
            playForStart();
        }
        // p1 attack, ai dedence
        if (main.GetComponent<mainScript>().gamePhase == "p1Atking")
        {
            p1Atking();
        }
        // p2 attack, ai attack
        if (main.GetComponent<mainScript>().gamePhase == "p2Atking")
        {
            p2Atking();
        }

        // gamePhase holds one value, so at most one of these handlers runs per frame.
        if (main.GetComponent<mainScript>().gamePhase == "p1Combo")
        {
            p1Combo();
        }

        if (main.GetComponent<mainScript>().gamePhase == "p2Combo")
        {
            p2Combo();
        }
    }

    void playForStart()
    {
        if (moveState == "thinkingFirstMove")
        {
            // Counts down one unit per second whatever the frame rate, so a delay of 2 ends after
            // about 2 seconds spent in this phase.
            thinkingTime -= 1 * Time.deltaTime;
            if (thinkingTime <= 0)
            {
                // Range(0,3) yields 0, 1 or 2, and thinkingTime is rolled again here so the next
                // thinking state starts with a fresh delay.
                cardSelected = Random.Range(0,3);
                thinkingTime = Random.Range(0,3);
                moveState = "playFirstCard";
            }
        }
    }
    
    void p1Atking()
    {
        // Ai is at its dedence turn
        if (moveState == "thinkingDefMove")
        {
            thinkingTime -= 1 * Time.deltaTime;
            if (thinkingTime <= 0)
            {
                cardSelected = Random.Range(0,3);
                thinkingTime = Random.Range(0,3);
                moveState = "playDefCard";
            }
        }
    }
    
    void p2Atking()
    {
        // ai is at its atk turn 
     if (moveState == "thinkingAtkMove")
        {
            thinkingTime -= 1 * Time.deltaTime;
            if (thinkingTime <= 0)
            {
                cardSelected = Random.Range(0,3);
                thinkingTime = Random.Range(0,3);
                moveState = "playAtkCard";
            }
        }
    }

    void p1Combo()
    {
        // During player one's combo each step waits on the player's matching selection flag, so
        // the AI's nth card is only picked after the player has picked their nth card.
        if (moveState == "thinking1stCombo" && main.GetComponent<mainScript>().p1Card1Selected)
        {
            thinkingTime -= 1 * Time.deltaTime;
            if (thinkingTime <= 0)
            {
                cardSelected = Random.Range(0,3);
                // Combo delays use Range(1,3), which gives 1 or 2 seconds, so a combo pick is
                // never instant.
                thinkingTime = Random.Range(1,3);
                moveState = "play1stCombo";
            }
        }

        if (moveState == "thinking2ndCombo" && main.GetComponent<mainScript>().p1Card2Selected)
        {
            thinkingTime -= 1 * Time.deltaTime;
            if (thinkingTime <= 0)
            {
                cardSelected = Random.Range(0,3);
                thinkingTime = Random.Range(1,3);
                // A roll that lands on a locked card keeps moveState at thinking2ndCombo. The new
                // roll stored here is replaced by a fresh roll once the next 1 to 2 second delay
                // runs out, so the pick repeats until it lands on an unlocked card. For example,
                // with rockLock set, a roll of 0 costs another delay, while a roll of 1 moves on
                // to play2ndCombo.
                if (cardSelected == 0 && rockLock)
                {
                    cardSelected = Random.Range(0,3);
                }
                else if (cardSelected == 1 && paperLock)
                {
                    cardSelected = Random.Range(0,3);
                }
                else if (cardSelected == 2 && sciLock)
                {
                    cardSelected = Random.Range(0,3);
                }
                else 
                {
                    moveState = "play2ndCombo";
                }
            }
        }

        if (moveState == "thinking3rdCombo" && main.GetComponent<mainScript>().p1Card3Selected)
        {
            thinkingTime -= 1 * Time.deltaTime;
            if (thinkingTime <= 0)
            {
                cardSelected = Random.Range(0,3);
                thinkingTime = Random.Range(1,3);
                // The third pick uses the same retry-on-lock rule as the second one.
                if (cardSelected == 0 && rockLock)
                {
                    cardSelected = Random.Range(0,3);
                    return;
                }
                else if (cardSelected == 1 && paperLock)
                {
                    cardSelected = Random.Range(0,3);
                    return;
                }
                else if (cardSelected == 2 && sciLock)
                {
                    cardSelected = Random.Range(0,3);
                    return;
                }
                else 
                {
                    moveState = "play3rdCombo";
                }
            }
        }
    }

    void p2Combo()
    {
        // Unlike p1Combo, these steps are not tied to player one's selection flags, so the AI
        // works through its combo on its own timer in this phase.
        if (moveState == "thinking1stCombo")
        {
            thinkingTime -= 1 * Time.deltaTime;
            if (thinkingTime <= 0)
            {
                cardSelected = Random.Range(0,3);
                thinkingTime = Random.Range(1,3);
                moveState = "play1stCombo";
            }
        }

        if (moveState == "thinking2ndCombo")
        {
            thinkingTime -= 1 * Time.deltaTime;
            if (thinkingTime <= 0)
            {
                cardSelected = Random.Range(0,3);
                thinkingTime = Random.Range(1,3);
                // A locked roll retries after another delay, just as in p1Combo.
                if (cardSelected == 0 && rockLock)
                {
                    cardSelected = Random.Range(0,3);
                }
                else if (cardSelected == 1 && paperLock)
                {
                    cardSelected = Random.Range(0,3);
                }
                else if (cardSelected == 2 && sciLock)
                {
                    cardSelected = Random.Range(0,3);
                }
                else 
                {
                    moveState = "play2ndCombo";
                }
            }
        }

        if (moveState == "thinking3rdCombo")
        {
            thinkingTime -= 1 * Time.deltaTime;
            if (thinkingTime <= 0)
            {
                cardSelected = Random.Range(0,3);
                thinkingTime = Random.Range(1,3);
                if (cardSelected == 0 && rockLock)
                {
                    cardSelected = Random.Range(0,3);
                    return;
                }
                else if (cardSelected == 1 && paperLock)
                {
                    cardSelected = Random.Range(0,3);
                    return;
                }
                else if (cardSelected == 2 && sciLock)
                {
                    cardSelected = Random.Range(0,3);
                    return;
                }
                else 
                {
                    moveState = "play3rdCombo";
                }
            }
        }
    }
}
