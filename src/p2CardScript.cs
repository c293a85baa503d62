/*
 * Runs one of the three cards on the side the AI plays. The AI object and a shared controller
 * object drive it entirely. Each frame Update copies the AI's three slot-taken flags. When the
 * AI's chosen index names this card, Update lets it claim itself as a single pick or a combo pick,
 * writing its name and counters into the controller. Separate gameState checks then move a picked
 * card onto the table, reveal it against the AI's movementState, or seat it in a random free slot
 * during reset. Awake looks both objects up by name, so they must exist when the scene loads.
 */
using UnityEngine;

public class p2CardScript : MonoBehaviour
{

    /// <summary>
    /// Controller object found by name in Awake. It is read for gamePhase, gameState and the p2
    /// pick fields, and written when this card is picked.
    /// </summary>
    GameObject main;
    /// <summary>
    /// AI object found by name in Awake. It supplies cardSelected, moveState, movementState and the
    /// three slot flags, and this card writes back locks, slot flags and moveState.
    /// </summary>
    GameObject ai;
    /// <summary>
    /// Set to 0, 1 or 2 from the object's name in Start. Any other name leaves it at 0, so
    /// resetCard treats such a card like rockCard, while the selection methods compare the name
    /// itself and would never pick it.
    /// </summary>
    int cardNum;
    /// <summary>
    /// Copies of the AI's card1Slot, card2Slot and card3Slot, taken at the top of Update. resetCard
    /// therefore tests one snapshot even after it sets a flag itself during the same call.
    /// </summary>
    bool randomise1, randomise2, randomise3;

    /// <summary>
    /// Slot index rolled in resetCard on each call. Random.Range with int bounds excludes the upper
    /// bound, so it is 0, 1 or 2.
    /// </summary>
    public int cardSlot;
    /// <summary>
    /// Stops revealCard from spawning losePS more than once per reveal. It is set on the first
    /// spawn and cleared when resetCard seats the card.
    /// </summary>
    bool psLock;

    /// <summary>
    /// Prefab instantiated at the world origin, with its own rotation, when a reveal ends in hit,
    /// draw or guard.
    /// </summary>
    public GameObject losePS;

    /// <summary>
    /// True once the AI has picked this card. It blocks further picking and enables the move and
    /// reveal steps; resetCard clears it when the card is seated.
    /// </summary>
    public bool isSelected;

    /// <summary>
    /// Seat positions for slots 0, 1 and 2. Start overwrites them, so values set in the Inspector
    /// do not survive. Their x values match the three combo positions in moveToSelectedCombo.
    /// </summary>
    public Vector3 originalPos1;
    public Vector3 originalPos2;
    public Vector3 originalPos3;

    public Vector3 tempPos;

    /// <summary>
    /// Position of this card within a combo, 0 to 2. It is copied from p2ComboNum before the
    /// increment and picks the x used in moveToSelectedCombo.
    /// </summary>
    public int orderNum;

    /// <summary>
    /// Lookups happen in Awake so they are ready before any Start or Update. GameObject.Find
    /// returns null if no active object has that name, and every later GetComponent call on it
    /// would then throw.
    /// </summary>
    private void Awake()
    {
        main = GameObject.Find("main");
        ai = GameObject.Find("enemy");
    }

    // Start is called before the first frame update
    void Start()
    {
        // The name alone fixes the index, matching the AI's cardSelected values: rock 0, paper 1,
        // sci 2.
        if(this.name == "rockCard")
        {
            cardNum = 0;
        }
        if(this.name == "paperCard")
        {
            cardNum = 1;
        }
        if(this.name == "sciCard")
        {
            cardNum = 2;
        }


        originalPos1 = new Vector3(-1.99f, 4.61f, 0f);
        originalPos2 = new Vector3(0f, 4.61f, 0f);
        originalPos3 = new Vector3(2.003f, 4.61f, 0f);
    }

    // Update is called once per frame
    void Update()
    {
        randomise1 = ai.GetComponent<aiScript>().card1Slot;
        randomise2 = ai.GetComponent<aiScript>().card2Slot;
        randomise3 = ai.GetComponent<aiScript>().card3Slot;

        // Both combo phases route to selectingCombo until three combo cards are placed, and
        // p2ComboNum reaching 3 ends that. Outside those phases a single pick is offered until the
        // card the AI chose sets p2Card1Selected.
        if(main.GetComponent<mainScript>().gamePhase == "p1Combo" && (main.GetComponent<mainScript>().p2ComboNum < 3))
        {
            if(!isSelected)
         {
            selectingCombo();
         }
        }

        else if(main.GetComponent<mainScript>().gamePhase == "p2Combo" && (main.GetComponent<mainScript>().p2ComboNum < 3))
        {
            if(!isSelected)
         {
            selectingCombo();
         }
        }


        else if(!main.GetComponent<mainScript>().p2Card1Selected)
        {
            if(!isSelected)
         {
            selectingCard();
         }
        }

        // Only a picked card moves. These Lerp calls repeat every frame while the state holds, so
        // the card glides instead of jumping.
        if(isSelected && main.GetComponent<mainScript>().gameState == "selectingCombo")
        {
            moveToSelectedCombo();
        }

        if(isSelected && main.GetComponent<mainScript>().gameState == "selectingCards")
        {
            moveToSelected();
        }


        if(main.GetComponent<mainScript>().gameState == "reveal" && isSelected)
        {
            revealCard();
        }

        // Runs for every card, picked or not, on each frame while gameState stays reset. Each
        // card's own flag pattern in resetCard stops it once it is seated.
        if(main.GetComponent<mainScript>().gameState == "reset")
        {
            resetCard();
        }




    }

    /// <summary>
    /// Seats the cards in a fixed order: rockCard only when no slot is taken, paperCard only when
    /// exactly one is, sciCard only when two are. A roll that lands on a taken slot does nothing,
    /// and the card rolls again next frame. Example: rock rolls 1, takes originalPos2 and sets
    /// card2Slot. Paper then accepts a roll of 0 or 2. If paper takes 0, sci finds slots 0 and 1
    /// taken and waits for a 2. After seating, the flags no longer match that card's pattern, so it
    /// is not moved again.
    /// </summary>
    void resetCard()
    {
      cardSlot = Random.Range(0, 3);

      // Every seating branch also sets the AI's movementState to idle and clears isSelected and
      // psLock, so the next reveal can spawn losePS again.
      if(cardNum == 0 && !randomise1 && !randomise2 && !randomise3)
        {
        if(cardSlot == 0)
         {
            isSelected = false;
            ai.GetComponent<aiScript>().movementState = "idle";
            psLock = false;
            transform.position = originalPos1;
            transform.rotation = Quaternion.Euler(0, 180, 180);
            ai.GetComponent<aiScript>().card1Slot = true;
           
         }

        if(cardSlot == 1)
        {
            isSelected = false;
            ai.GetComponent<aiScript>().movementState = "idle";
            psLock = false;
           transform.position = originalPos2;
           transform.rotation = Quaternion.Euler(0, 180, 180);
            ai.GetComponent<aiScript>().card2Slot = true;
        }

        if(cardSlot == 2)
        {
            isSelected = false;
            ai.GetComponent<aiScript>().movementState = "idle";
            psLock = false;
           transform.position = originalPos3;
           transform.rotation = Quaternion.Euler(0, 180, 180);
            ai.GetComponent<aiScript>().card3Slot = true;
        }
        }

        // paperCard with only card3Slot set accepts a roll of 0 or 1. A roll of 2 waits for the
        // next frame.
        if(cardNum == 1 && !randomise1 && !randomise2 && randomise3)
        {
        if(cardSlot == 0)
         {
            isSelected = false;
            ai.GetComponent<aiScript>().movementState = "idle";
            psLock = false;
            transform.position = originalPos1;
            transform.rotation = Quaternion.Euler(0, 180, 180);
            ai.GetComponent<aiScript>().card1Slot = true;
         }

        if(cardSlot == 1)
        {
            isSelected = false;
            ai.GetComponent<aiScript>().movementState = "idle";
            psLock = false;
           transform.position = originalPos2;
           transform.rotation = Quaternion.Euler(0, 180, 180);
            ai.GetComponent<aiScript>().card2Slot = true;
        }
        }

        // paperCard with only card2Slot set accepts a roll of 0 or 2.
        if(cardNum == 1 && !randomise1 && randomise2 && !randomise3)
        {
        if(cardSlot == 0)
         {
            isSelected = false;
            ai.GetComponent<aiScript>().movementState = "idle";
            psLock = false;
            transform.position = originalPos1;
            transform.rotation = Quaternion.Euler(0, 180, 180);
            ai.GetComponent<aiScript>().card1Slot = true;
         }

        if(cardSlot == 2)
        {
            isSelected = false;
            ai.GetComponent<aiScript>().movementState = "idle";
            psLock = false;
           transform.position = originalPos3;
           transform.rotation = Quaternion.Euler(0, 180, 180);
            ai.GetComponent<aiScript>().card3Slot = true;
        }
        }

        // paperCard with only card1Slot set accepts a roll of 1 or 2.
        if(cardNum == 1 && randomise1 && !randomise2 && !randomise3)
        {
        if(cardSlot == 1)
         {
            isSelected = false;
            ai.GetComponent<aiScript>().movementState = "idle";
            psLock = false;
            transform.position = originalPos2;
            transform.rotation = Quaternion.Euler(0, 180, 180);
            ai.GetComponent<aiScript>().card2Slot = true;
         }

        if(cardSlot == 2)
        {
            isSelected = false;
            ai.GetComponent<aiScript>().movementState = "idle";
            psLock = false;
           transform.position = originalPos3;
           transform.rotation = Quaternion.Euler(0, 180, 180);
            ai.GetComponent<aiScript>().card3Slot = true;
        }
        }

        // sciCard takes the one slot left once two are taken. Each frame has a one in three chance
        // of the matching roll, so it waits three frames on average.
        if(cardNum == 2 && !randomise1 && randomise2 && randomise3)
        {
        if(cardSlot == 0)
         {
            isSelected = false;
            ai.GetComponent<aiScript>().movementState = "idle";
            psLock = false;
            transform.position = originalPos1;
            transform.rotation = Quaternion.Euler(0, 180, 180);
            ai.GetComponent<aiScript>().card1Slot = true;
         }

        
        }
        if(cardNum == 2 && randomise1 && !randomise2 && randomise3)
        {
        

        if(cardSlot == 1)
        {
            isSelected = false;
            ai.GetComponent<aiScript>().movementState = "idle";
            psLock = false;
           transform.position = originalPos2;
           transform.rotation = Quaternion.Euler(0, 180, 180);
            ai.GetComponent<aiScript>().card2Slot = true;
        }
        
        }

        if(cardNum == 2 && randomise1 && randomise2 && !randomise3)
        {
        

        if(cardSlot == 2)
        {
           isSelected = false;
            ai.GetComponent<aiScript>().movementState = "idle";
            psLock = false;
           transform.position = originalPos3;
           transform.rotation = Quaternion.Euler(0, 180, 180);
            ai.GetComponent<aiScript>().card3Slot = true;
        }
        }
    }

    /// <summary>
    /// Claims this card for a single play when the AI is in one of three play states and its
    /// cardSelected index names this card. All three states write the same fields. Setting
    /// p2Card1Selected makes Update stop offering single picks to every card.
    /// </summary>
    void selectingCard()
    {
        if(ai.GetComponent<aiScript>().moveState == "playFirstCard")
        {
            if(ai.GetComponent<aiScript>().cardSelected == 0 && this.name == "rockCard")
            {
                isSelected = true;
                main.GetComponent<mainScript>().p2Card1Name = "rock";
                main.GetComponent<mainScript>().p2Card1Selected = true;
            }

            if(ai.GetComponent<aiScript>().cardSelected == 1 && this.name == "paperCard")
            {
                isSelected = true;
                main.GetComponent<mainScript>().p2Card1Name = "paper";
                main.GetComponent<mainScript>().p2Card1Selected = true;
            }

            if(ai.GetComponent<aiScript>().cardSelected == 2 && this.name == "sciCard")
            {
                isSelected = true;
                main.GetComponent<mainScript>().p2Card1Name = "sci";
                main.GetComponent<mainScript>().p2Card1Selected = true;
            }
        }

        if(ai.GetComponent<aiScript>().moveState == "playDefCard")
        {
            if(ai.GetComponent<aiScript>().cardSelected == 0 && this.name == "rockCard")
            {
                isSelected = true;
                main.GetComponent<mainScript>().p2Card1Name = "rock";
                main.GetComponent<mainScript>().p2Card1Selected = true;
            }

            if(ai.GetComponent<aiScript>().cardSelected == 1 && this.name == "paperCard")
            {
                isSelected = true;
                main.GetComponent<mainScript>().p2Card1Name = "paper";
                main.GetComponent<mainScript>().p2Card1Selected = true;
            }

            if(ai.GetComponent<aiScript>().cardSelected == 2 && this.name == "sciCard")
            {
                isSelected = true;
                main.GetComponent<mainScript>().p2Card1Name = "sci";
                main.GetComponent<mainScript>().p2Card1Selected = true;
            }
        }

        if(ai.GetComponent<aiScript>().moveState == "playAtkCard")
        {
            if(ai.GetComponent<aiScript>().cardSelected == 0 && this.name == "rockCard")
            {
                isSelected = true;
                main.GetComponent<mainScript>().p2Card1Name = "rock";
                main.GetComponent<mainScript>().p2Card1Selected = true;
            }

            if(ai.GetComponent<aiScript>().cardSelected == 1 && this.name == "paperCard")
            {
                isSelected = true;
                main.GetComponent<mainScript>().p2Card1Name = "paper";
                main.GetComponent<mainScript>().p2Card1Selected = true;
            }

            if(ai.GetComponent<aiScript>().cardSelected == 2 && this.name == "sciCard")
            {
                isSelected = true;
                main.GetComponent<mainScript>().p2Card1Name = "sci";
                main.GetComponent<mainScript>().p2Card1Selected = true;
            }
        }
    }

    /// <summary>
    /// Adds this card to the AI's combo when both the step's moveState and cardSelected match it.
    /// Each step sets the AI lock for this card type and fills the next p2CardN name and flag. It
    /// then takes the current p2ComboNum as orderNum, advances the count, and moves the AI to its
    /// next thinking state. Example: at play2ndCombo with p2ComboNum 1 and cardSelected 2, sciCard
    /// gets orderNum 1 and p2Card2Name sci, and p2ComboNum becomes 2.
    /// </summary>
    void selectingCombo()
    {
        if(ai.GetComponent<aiScript>().moveState == "play1stCombo")
        {
            if(ai.GetComponent<aiScript>().cardSelected == 0 && this.name == "rockCard")
            {
                isSelected = true;
                ai.GetComponent<aiScript>().rockLock = true;
                main.GetComponent<mainScript>().p2Card1Name = "rock";
                main.GetComponent<mainScript>().p2Card1Selected = true;
                orderNum = main.GetComponent<mainScript>().p2ComboNum;
                main.GetComponent<mainScript>().p2ComboNum += 1;
                ai.GetComponent<aiScript>().moveState = "thinking2ndCombo";
            }

            if(ai.GetComponent<aiScript>().cardSelected == 1 && this.name == "paperCard")
            {
                isSelected = true;
                ai.GetComponent<aiScript>().paperLock = true;
                main.GetComponent<mainScript>().p2Card1Name = "paper";
                main.GetComponent<mainScript>().p2Card1Selected = true;
                orderNum = main.GetComponent<mainScript>().p2ComboNum;
                main.GetComponent<mainScript>().p2ComboNum += 1;
                ai.GetComponent<aiScript>().moveState = "thinking2ndCombo";
            }

            if(ai.GetComponent<aiScript>().cardSelected == 2 && this.name == "sciCard")
            {
                isSelected = true;
                ai.GetComponent<aiScript>().sciLock = true;
                main.GetComponent<mainScript>().p2Card1Name = "sci";
                main.GetComponent<mainScript>().p2Card1Selected = true;
                orderNum = main.GetComponent<mainScript>().p2ComboNum;
                main.GetComponent<mainScript>().p2ComboNum += 1;
                ai.GetComponent<aiScript>().moveState = "thinking2ndCombo";
            }
        }

        if(ai.GetComponent<aiScript>().moveState == "play2ndCombo")
        {
            if(ai.GetComponent<aiScript>().cardSelected == 0 && this.name == "rockCard")
            {
                isSelected = true;
                ai.GetComponent<aiScript>().rockLock = true;
                main.GetComponent<mainScript>().p2Card2Name = "rock";
                main.GetComponent<mainScript>().p2Card2Selected = true;
                orderNum = main.GetComponent<mainScript>().p2ComboNum;
                main.GetComponent<mainScript>().p2ComboNum += 1;
                ai.GetComponent<aiScript>().moveState = "thinking3rdCombo";
            }

            if(ai.GetComponent<aiScript>().cardSelected == 1 && this.name == "paperCard")
            {
                isSelected = true;
                ai.GetComponent<aiScript>().paperLock = true;
                main.GetComponent<mainScript>().p2Card2Name = "paper";
                main.GetComponent<mainScript>().p2Card2Selected = true;
                orderNum = main.GetComponent<mainScript>().p2ComboNum;
                main.GetComponent<mainScript>().p2ComboNum += 1;
                ai.GetComponent<aiScript>().moveState = "thinking3rdCombo";
            }

            if(ai.GetComponent<aiScript>().cardSelected == 2 && this.name == "sciCard")
            {
                isSelected = true;
                ai.GetComponent<aiScript>().sciLock = true;
                main.GetComponent<mainScript>().p2Card2Name = "sci";
                main.GetComponent<mainScript>().p2Card2Selected = true;
                orderNum = main.GetComponent<mainScript>().p2ComboNum;
                main.GetComponent<mainScript>().p2ComboNum += 1;
                ai.GetComponent<aiScript>().moveState = "thinking3rdCombo";
            }
        }

        // The third step leaves moveState unchanged. After the third increment p2ComboNum is 3,
        // which stops Update from calling selectingCombo.
        if(ai.GetComponent<aiScript>().moveState == "play3rdCombo")
        {
            if(ai.GetComponent<aiScript>().cardSelected == 0 && this.name == "rockCard")
            {
                isSelected = true;
                ai.GetComponent<aiScript>().rockLock = true;
                main.GetComponent<mainScript>().p2Card3Name = "rock";
                main.GetComponent<mainScript>().p2Card3Selected = true;
                orderNum = main.GetComponent<mainScript>().p2ComboNum;
                main.GetComponent<mainScript>().p2ComboNum += 1;
            }

            if(ai.GetComponent<aiScript>().cardSelected == 1 && this.name == "paperCard")
            {
                isSelected = true;
                ai.GetComponent<aiScript>().paperLock = true;
                main.GetComponent<mainScript>().p2Card3Name = "paper";
                main.GetComponent<mainScript>().p2Card3Selected = true;
                orderNum = main.GetComponent<mainScript>().p2ComboNum;
                main.GetComponent<mainScript>().p2ComboNum += 1;
            }

            if(ai.GetComponent<aiScript>().cardSelected == 2 && this.name == "sciCard")
            {
                isSelected = true;
                ai.GetComponent<aiScript>().sciLock = true;
                main.GetComponent<mainScript>().p2Card3Name = "sci";
                main.GetComponent<mainScript>().p2Card3Selected = true;
                orderNum = main.GetComponent<mainScript>().p2ComboNum;
                main.GetComponent<mainScript>().p2ComboNum += 1;
            }
        }
    }

    /// <summary>
    /// Lerp with t = 10 * deltaTime closes a fixed share of the remaining gap each frame. At 60 fps
    /// that is about a sixth, so the card eases toward (0, 1.81, -1) without ever landing exactly.
    /// A frame longer than 0.1 s clamps t to 1 and snaps the card there.
    /// </summary>
    void moveToSelected()
    {
        transform.rotation = Quaternion.Euler(0, 180, 180);
        
        transform.position = Vector3.Lerp(transform.position, new Vector3(0, 1.81f, -1), 10 * Time.deltaTime);
    }

    /// <summary>
    /// Spreads combo cards along y 1.81 at the same x values as the three seats, ordered by
    /// orderNum, using a rotation different from single plays. An orderNum outside 0 to 2 leaves
    /// the card where it is.
    /// </summary>
    void moveToSelectedCombo()
    {
        transform.rotation = Quaternion.Euler(0, 180, 0);
        if(orderNum == 0)
        {
            transform.position = Vector3.Lerp(transform.position, new Vector3(-1.99f, 1.81f, -1), 10 * Time.deltaTime);
        }

        if(orderNum == 1)
        {
            transform.position = Vector3.Lerp(transform.position, new Vector3(0, 1.81f, -1), 10 * Time.deltaTime);
        }

        if(orderNum == 2)
        {
            transform.position = Vector3.Lerp(transform.position, new Vector3(2.003f, 1.81f, -1), 10 * Time.deltaTime);
        }
    }

    /// <summary>
    /// Turns the card to its reveal rotation and reacts to the AI's movementState. Hit spawns
    /// losePS once and lifts the card toward y 10. Draw spawns it and lifts toward y 3. Guard only
    /// spawns it. Blocked lifts toward y 3 without spawning, and any other state leaves the card
    /// still.
    /// </summary>
    void revealCard()
    {
        
        transform.rotation = Quaternion.Euler(0, 0, 180);

        if(ai.GetComponent<aiScript>().movementState == "hit")
        {
            if(!psLock)
            {
                Instantiate(losePS, Vector3.zero, losePS.transform.rotation);
                psLock = true;
            }
            
            // x is kept from the current position so only height and depth change. The rate of 2
            // makes this slower than the placement moves.
            transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, 10, -1), 2 * Time.deltaTime);
        }

        if(ai.GetComponent<aiScript>().movementState == "draw")
        {
            if(!psLock)
            {
                Instantiate(losePS, Vector3.zero, losePS.transform.rotation);
                psLock = true;
            }
            transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, 3, -1), 2 * Time.deltaTime);
        }

        if(ai.GetComponent<aiScript>().movementState == "guard")
        {
            if(!psLock)
            {
                Instantiate(losePS, Vector3.zero, losePS.transform.rotation);
                psLock = true;
            }
        }

        if(ai.GetComponent<aiScript>().movementState == "blocked")
        {
            transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, 3, -1), 2 * Time.deltaTime);
        }


        
    }

   


    

    




}
