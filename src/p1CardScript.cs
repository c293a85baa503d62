/*
 * Controls one of player 1's hand cards, whose name (rockCard, paperCard, sciCard) decides the
 * value it reports. The round is driven by mainScript on the "main" object. Each frame, Update
 * reads mainScript's gamePhase and gameState. While unselected, the hovered card rises and can be
 * picked with a mouse release, which writes its name into the p1Card1Name–p1Card3Name slots and
 * flags. Once selected, the card flips and slides to a play slot; on "reveal" it animates
 * according to p1MovementState, and on "reset" it snaps home. hoverCard comes from the mouse
 * callbacks, and isSelected disables the collider.
 */
using UnityEngine;

public class p1CardScript : MonoBehaviour
{
    // data
    private GameObject main;
    /// <summary>
    /// Assigned in the inspector rather than found in Awake. Picking a card sets its currentState
    /// to "play".
    /// </summary>
    public GameObject p1Sounds;
    private bool loseTrigger;
    /// <summary>
    /// Ensures losePS is spawned at most once per reveal; resetCard clears it for the next round.
    /// </summary>
    private bool psLock;

    public GameObject losePS;

    public bool hoverCard;

    public bool isSelected;

    /// <summary>
    /// Captured in Start from the scene placement. Hover, unhover and reset all move the card
    /// relative to this home position.
    /// </summary>
    public Vector3 originalPos;
    public Vector3 tempPos;

    /// <summary>
    /// Slot index 0–2 in combo mode, copied from p1ComboNum at the moment of picking. It chooses
    /// the target x in moveToSelectedCombo.
    /// </summary>
    public int orderNum;
    


    // core functions
    private void Awake() {
        main = GameObject.Find("main");
    }

    private void Start() {
        originalPos = transform.position;
    }
    
    private void Update() {
        if(isSelected) {
            GetComponent<BoxCollider2D>().enabled = false;
        } else {
            GetComponent<BoxCollider2D>().enabled = true;
        }

        // Combo selection takes priority while fewer than three combo cards are picked. Both
        // p1Combo and p2Combo use player 1's counter p1ComboNum. Otherwise single-card picking
        // runs only until p1Card1Selected is true, after which unselected cards stop reacting.
        if(main.GetComponent<mainScript>().gamePhase == "p1Combo" && main.GetComponent<mainScript>().p1ComboNum < 3 && !isSelected) {
            selectingCombo();
        } else if(main.GetComponent<mainScript>().gamePhase == "p2Combo" && main.GetComponent<mainScript>().p1ComboNum < 3 && !isSelected) {
            selectingCombo();
        } else if(!main.GetComponent<mainScript>().p1Card1Selected && !isSelected) {
            selectingCard();
        }

        // These movement checks are separate ifs, not else-ifs, so every one whose condition
        // matches runs in the same frame.
        if(isSelected && main.GetComponent<mainScript>().gameState == "selectingCards") {
            moveToSelected();
        }

        if(isSelected && main.GetComponent<mainScript>().gamePhase == "p1Combo") {
            moveToSelectedCombo();
        }
        if(isSelected && main.GetComponent<mainScript>().gamePhase == "p2Combo") {
            moveToSelectedCombo();
        }

        if(main.GetComponent<mainScript>().gameState == "reveal" && isSelected) {
            revealCard();
        }

        if(main.GetComponent<mainScript>().gameState == "reset" && isSelected) {
            resetCard();
        }
    }


    // movements
    private void resetCard() {
        // Clears this card's flags and writes "idle" to the shared p1MovementState, which any
        // selected card will also write during reset.
        isSelected = false;
        main.GetComponent<mainScript>().p1MovementState = "idle";
        psLock = false;
        transform.position = originalPos;
        // Restores the rotation used in the hand. moveToSelected uses (0,180,180) and revealCard
        // uses (0,0,180).
        transform.rotation = Quaternion.Euler(180f, 180f, 0f);
    }
    private void selectingCard() {
        if(hoverCard) { 
            // Lerp with t = 10·deltaTime eases toward a point 1 unit above home rather than moving
            // at a fixed speed. At 60 fps, t ≈ 0.167, so each frame covers about a sixth of the
            // remaining gap. If deltaTime exceeds 0.1, t passes 1 and Lerp clamps, so the card
            // jumps straight to the target.
            transform.position = Vector3.Lerp(transform.position, new Vector3(originalPos.x, originalPos.y + 1f, originalPos.z), 10f * Time.deltaTime); 
            // GetMouseButtonUp is a global mouse check; it only picks this card because hoverCard
            // is true at that moment.
            if(Input.GetMouseButtonUp(0)) { 
                if(gameObject.name == "rockCard") {
                    main.GetComponent<mainScript>().p1Card1Name = "rock";
                }
                if(gameObject.name == "paperCard") {
                    main.GetComponent<mainScript>().p1Card1Name = "paper";
                }
                if(gameObject.name == "sciCard") {
                    main.GetComponent<mainScript>().p1Card1Name = "sci";
                }
                // p1SoundsScript handles the request in its Update, playing one random clip and
                // returning to "idle".
                p1Sounds.GetComponent<p1SoundsScript>().currentState = "play";
                isSelected = true;
                main.GetComponent<mainScript>().p1Card1Selected = true;
            }
        } else {
            transform.position = Vector3.Lerp(transform.position, new Vector3(originalPos.x, originalPos.y, originalPos.z), 10f * Time.deltaTime);
        }
    }
    /// <summary>
    /// p1ComboNum chooses the slot: 0, 1 and 2 fill Card1, Card2 and Card3. The p1Combo and p2Combo
    /// branches below write the same fields.
    /// </summary>
    private void selectingCombo() {
        if(hoverCard) { 
            transform.position = Vector3.Lerp(transform.position, new Vector3(originalPos.x, originalPos.y + 1f, originalPos.z), 10f * Time.deltaTime); 
            if(Input.GetMouseButtonUp(0)) { 
                if(main.GetComponent<mainScript>().gamePhase == "p1Combo") {
                    if(main.GetComponent<mainScript>().p1ComboNum == 0 && !main.GetComponent<mainScript>().p1Card1Selected) {
                        if(gameObject.name == "rockCard") {
                            main.GetComponent<mainScript>().p1Card1Name = "rock";
                        }
                        if(gameObject.name == "paperCard") {
                            main.GetComponent<mainScript>().p1Card1Name = "paper";
                        }
                        if(gameObject.name == "sciCard") {
                            main.GetComponent<mainScript>().p1Card1Name = "sci";
                        }
                        p1Sounds.GetComponent<p1SoundsScript>().currentState = "play";
                        // orderNum is read before the counter is incremented below, so the first
                        // card picked gets slot 0.
                        orderNum = main.GetComponent<mainScript>().p1ComboNum;
                        main.GetComponent<mainScript>().p1Card1Selected = true;
                    }
                    if(main.GetComponent<mainScript>().p1ComboNum == 1 && !main.GetComponent<mainScript>().p1Card2Selected) {
                        if(gameObject.name == "rockCard") {
                            main.GetComponent<mainScript>().p1Card2Name = "rock";
                        }
                        if(gameObject.name == "paperCard") {
                            main.GetComponent<mainScript>().p1Card2Name = "paper";
                        }
                        if(gameObject.name == "sciCard") {
                            main.GetComponent<mainScript>().p1Card2Name = "sci";
                        }
                        p1Sounds.GetComponent<p1SoundsScript>().currentState = "play";
                        orderNum = main.GetComponent<mainScript>().p1ComboNum;
                        main.GetComponent<mainScript>().p1Card2Selected = true;
                    }
                    if(main.GetComponent<mainScript>().p1ComboNum == 2 && !main.GetComponent<mainScript>().p1Card3Selected) {
                        if(gameObject.name == "rockCard") {
                            main.GetComponent<mainScript>().p1Card3Name = "rock";
                        }
                        if(gameObject.name == "paperCard") {
                            main.GetComponent<mainScript>().p1Card3Name = "paper";
                        }
                        if(gameObject.name == "sciCard") {
                            main.GetComponent<mainScript>().p1Card3Name = "sci";
                        }
                        p1Sounds.GetComponent<p1SoundsScript>().currentState = "play";
                        orderNum = main.GetComponent<mainScript>().p1ComboNum;
                        main.GetComponent<mainScript>().p1Card3Selected = true;
                    }
                } else if(main.GetComponent<mainScript>().gamePhase == "p2Combo") {
                    if(main.GetComponent<mainScript>().p1ComboNum == 0 && !main.GetComponent<mainScript>().p1Card1Selected) {
                        if(gameObject.name == "rockCard") {
                            main.GetComponent<mainScript>().p1Card1Name = "rock";
                        }
                        if(gameObject.name == "paperCard") {
                            main.GetComponent<mainScript>().p1Card1Name = "paper";
                        }
                        if(gameObject.name == "sciCard") {
                            main.GetComponent<mainScript>().p1Card1Name = "sci";
                        }
                        p1Sounds.GetComponent<p1SoundsScript>().currentState = "play";
                        orderNum = main.GetComponent<mainScript>().p1ComboNum;
                        main.GetComponent<mainScript>().p1Card1Selected = true;
                    }
                    if(main.GetComponent<mainScript>().p1ComboNum == 1 && !main.GetComponent<mainScript>().p1Card2Selected) {
                        if(gameObject.name == "rockCard") {
                            main.GetComponent<mainScript>().p1Card2Name = "rock";
                        }
                        if(gameObject.name == "paperCard") {
                            main.GetComponent<mainScript>().p1Card2Name = "paper";
                        }
                        if(gameObject.name == "sciCard") {
                            main.GetComponent<mainScript>().p1Card2Name = "sci";
                        }
                        p1Sounds.GetComponent<p1SoundsScript>().currentState = "play";
                        orderNum = main.GetComponent<mainScript>().p1ComboNum;
                        main.GetComponent<mainScript>().p1Card2Selected = true;
                    }
                    if(main.GetComponent<mainScript>().p1ComboNum == 2 && !main.GetComponent<mainScript>().p1Card3Selected) {
                        if(gameObject.name == "rockCard") {
                            main.GetComponent<mainScript>().p1Card3Name = "rock";
                        }
                        if(gameObject.name == "paperCard") {
                            main.GetComponent<mainScript>().p1Card3Name = "paper";
                        }
                        if(gameObject.name == "sciCard") {
                            main.GetComponent<mainScript>().p1Card3Name = "sci";
                        }
                        p1Sounds.GetComponent<p1SoundsScript>().currentState = "play";
                        orderNum = main.GetComponent<mainScript>().p1ComboNum;
                        main.GetComponent<mainScript>().p1Card3Selected = true;
                    }
                }
                // The counter advances once per pick. Once it reaches 3, Update stops calling
                // selectingCombo for every card. For example, the first pick sets p1Card1Name and
                // orderNum 0 and leaves p1ComboNum at 1. p1Card1Selected is set true on every
                // combo pick, not only the first.
                main.GetComponent<mainScript>().p1ComboNum++;
                isSelected = true;
                main.GetComponent<mainScript>().p1Card1Selected = true;
            }
        } else {
            transform.position = Vector3.Lerp(transform.position, new Vector3(originalPos.x, originalPos.y, originalPos.z), 10f * Time.deltaTime);
        }
    }

    /// <summary>
    /// Single-card mode always sends the card to the centre slot at (0, -1.76, 1).
    /// </summary>
    private void moveToSelected() {
        transform.rotation = Quaternion.Euler(0f, 180f, 180f);
        transform.position = Vector3.Lerp(transform.position, new Vector3(0f, -1.76f, 1f), 10f * Time.deltaTime);
    }

    /// <summary>
    /// Combo slots differ only in x: -1.99, 0 and 2.003 for orderNum 0, 1 and 2, all at y -1.76 and
    /// z -1.
    /// </summary>
    private void moveToSelectedCombo() {
        transform.rotation = Quaternion.Euler(0f, 180f, 180f);
        if(orderNum == 0) {
            transform.position = Vector3.Lerp(transform.position, new Vector3(-1.99f, -1.76f, -1f), 10f * Time.deltaTime);
        }
        if(orderNum == 1) {
            transform.position = Vector3.Lerp(transform.position, new Vector3(0f, -1.76f, -1f), 10f * Time.deltaTime);
        }
        if(orderNum == 2) {
            transform.position = Vector3.Lerp(transform.position, new Vector3(2.003f, -1.76f, -1f), 10f * Time.deltaTime);
        }
    }

    /// <summary>
    /// Reacts to p1MovementState. "hit" sinks the card toward y -10, "draw" and "blocked" ease it
    /// to y -3, and "guard" leaves it in place. hit, draw and guard each spawn losePS once at the
    /// world origin; blocked spawns nothing. Lerp speed 2 makes these moves slower than selection.
    /// </summary>
    private void revealCard() {
        transform.rotation = Quaternion.Euler(0f, 0f, 180f);

        if(main.GetComponent<mainScript>().p1MovementState == "hit") {
            if(!psLock) {
                Instantiate(losePS, Vector3.zero, Quaternion.Euler(-270f, 0f, -180f));
                psLock = true;
            }
            transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, -10f, -1f), 2f * Time.deltaTime);
        }
        if(main.GetComponent<mainScript>().p1MovementState == "draw") {
            if(!psLock) {
                Instantiate(losePS, Vector3.zero, Quaternion.Euler(-270f, 0f, -180f));
                psLock = true;
            }
            transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, -3f, -1f), 2f * Time.deltaTime);
        }
        if(main.GetComponent<mainScript>().p1MovementState == "guard") {
            if(!psLock) {
                Instantiate(losePS, Vector3.zero, Quaternion.Euler(-270f, 0f, -180f));
                psLock = true;
            }
        }
        if(main.GetComponent<mainScript>().p1MovementState == "blocked") {
            transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, -3f, -1f), 2f * Time.deltaTime);
        }
    }



    /// <summary>
    /// These callbacks need the BoxCollider2D that Update disables while the card is selected.
    /// </summary>
    private void OnMouseOver() {
        hoverCard = true;
    }

    private void OnMouseExit() {
        hoverCard = false;
    }

}
