using UnityEngine;
using UnityEngine.UI;

public class mainScript : MonoBehaviour
{
    GameObject ai;
    GameObject cameraObj;

    [Header(" - Prefabs -")]
    public GameObject dmg10;
    public GameObject dmg20;
    public GameObject dmg40;
    public GameObject stunned;
    public GameObject guard;

    [Header(" - Text -")]
    public Text gameText;
    public Text p1HPText,p2HPText;
    public Text p1PhaseText,p2PhaseText;

    

    [Header(" - Game -")]
     bool firstShakeLock;

    public string winLoseState; // idle, lose, win
    public string gamePhase; //playForStart, p1Atking, p1Combo, p2Atking, p2Combo

    public string gameState; //selectingCards, selectingCombo, reveal, showCombo, reset
    public float revealTime;
    public float revealHold;
    public float returnCardsTime;

    public string p1MovementState;


    [Header(" - Cards Selected -")]
    public bool p1Card1Selected;
    public string p1Card1Name;
    public bool p1Card2Selected;
    public string p1Card2Name;
    public bool p1Card3Selected;
    public string p1Card3Name;

    public bool p2Card1Selected;
    public string p2Card1Name;
    public bool p2Card2Selected;
    public string p2Card2Name;
    public bool p2Card3Selected;
    public string p2Card3Name;

    public int p1ComboNum;
    public int p2ComboNum;

    [Header(" - Health -")]
    public int p1Health;
    public int p2Health;
    public string damageDealtTo; // p1, p2
    public int damageAmount;
    public bool damageTrigger;
    public bool damageLock;

    [Header("- Combo -")]
    public string winnerCombo1; // p1, p2, draw
    public string winnerCombo2;
    public string winnerCombo3;

    /// <summary>
    /// Both objects are found by name once at startup. A scene without "Main Camera" or "enemy"
    /// leaves these null, and the first access to them throws.
    /// </summary>
    void Awake() {
        cameraObj = GameObject.Find("Main Camera");
        ai = GameObject.Find("enemy");
    }

    void Start()
    {
        
        firstShakeLock = false;

        p1Health = 100;
        p2Health = 100;
        // With int arguments, Random.Range excludes the maximum, so the reveal delay is a whole 2,
        // 3 or 4 seconds and never 5.
        revealTime = Random.Range(2,5);
        // revealHold is reduced at twice the frame time, so a value of 5 lasts about 2.5 seconds
        // of the reveal display.
        revealHold = 5;
        // Pause of about one second before cards are returned and the next phase starts. In the
        // combo phases it is used twice in a row, once for showCombo and once for reset.
        returnCardsTime = 1;
        winLoseState = "idle";
        gamePhase = "playForStart";
        gameState = "selectingCards";
        gameText.text = "play for start!";
    }

    void Update()
    {
        p1HPText.text = p1Health.ToString();
        p2HPText.text = p2Health.ToString(); 
        // Runs before the phase logic, so a hit set during this frame's reveal is applied on the
        // next frame. Health labels therefore show the new value one frame after the reveal
        // starts.
        damageFunc();

        // Phase logic only runs while both players have health above zero. Damage is plain
        // subtraction, so health can go below zero, and the checks here use <= 0.
        if(p1Health > 0 && p2Health > 0){ //if nobody is dead
            if(gamePhase == "playForStart"){ // if play for start
                playForStart(); //run PlayForStart Function

            }
            if(gamePhase == "p1Atking"){ //if p1 is attacking
                p1Atking(); //run atking function

            }
            if(gamePhase == "p1Combo"){
                p1Combo();

            }
            if(gamePhase == "p2Atking"){ //if ai is attacking
                p2Atking(); //aiAtking function
                
            }
            if(gamePhase == "p2Combo"){
                p2Combo();

            }

        }else{
            // p1 is checked first. If both players reach zero or less, the result is "lose".
            if(p1Health <= 0){ //if p1 is dead
                winLoseState = "lose";
            }else if(p2Health <= 0){ // if ai is dead
                winLoseState = "win";
            }
        }


        
    } //update

    /// <summary>
    /// The first round decides who attacks. A p1 win gives p1Atking, a p2 win gives p2Atking, and a
    /// draw replays this phase. Each phase moves through selectingCards, then reveal, then reset,
    /// with one countdown for each step.
    /// </summary>
    void playForStart() {

        p1PhaseText.text = "first move";
        p2PhaseText.text = "first move";

        // The countdown only starts once both sides have locked a card. The AI's card slots are
        // cleared on every frame of the countdown, not just once.
        if(p1Card1Selected == true && p2Card1Selected == true && gameState == "selectingCards"){ // if both players have selected a card
            revealTime -= 1.0f * Time.deltaTime; // start revealtime countdown
            ai.GetComponent <aiScript> ().card1Slot = false;
            ai.GetComponent <aiScript> ().card2Slot = false;
            ai.GetComponent <aiScript> ().card3Slot = false;
            gameText.text = "reveal!"; // Change display text

            if(revealTime <= 0){ //when reveal time reaches 0
                gameState = "reveal"; //go to game state reveal
                // The new delay is rolled when the reveal starts, so the next round waits a fresh
                // 2 to 4 seconds.
                revealTime = Random.Range(2,5);//set Reveal Time to another random number for next round
            }
        }


	    if (gameState == "reveal") //if gamestate is reaveal
        {
            // The win and draw checks below are evaluated again on every frame of the hold.
            // Anything that must happen once needs a lock like firstShakeLock.
            revealHold -= 2.0f * Time.deltaTime; // start revealHold countdown

            //check winning conditions
            if((p1Card1Name == "rock" && p2Card1Name == "sci") || (p1Card1Name == "paper" && p2Card1Name == "rock") || (p1Card1Name == "sci" && p2Card1Name == "paper")){ // if p1 wins
            gameText.text = "p1 wins!!";
            ai.GetComponent <aiScript> ().movementState = "hit";
                if(firstShakeLock == false){
                // The sound objects are found by name on each use. They must exist in the scene
                // under "hitSound", "drawSound" and "guardSound".
                GameObject.Find("hitSound").GetComponent<AudioSource>().Play(); 
                cameraObj.GetComponent<ScoreShake>().shakeDuration = 0.2f;
                firstShakeLock = true;
                }
            }
            if((p2Card1Name == "rock" && p1Card1Name == "sci") || (p2Card1Name == "paper" && p1Card1Name == "rock") || (p2Card1Name == "sci" && p1Card1Name == "paper")){ // if p2 wins
            gameText.text = "p2 wins!!";
            p1MovementState = "hit";
            if(firstShakeLock == false){
                GameObject.Find("hitSound").GetComponent<AudioSource>().Play();
                cameraObj.GetComponent<ScoreShake>().shakeDuration = 0.2f;
                firstShakeLock = true;
                }
            }
            if((p2Card1Name == "rock" && p1Card1Name == "rock") || (p2Card1Name == "paper" && p1Card1Name == "paper") || (p2Card1Name == "sci" && p1Card1Name == "sci")){ // if draw
            gameText.text = "draw. play again!";
            ai.GetComponent <aiScript> ().movementState = "draw";
            p1MovementState = "draw";
            if(firstShakeLock == false){
                GameObject.Find("drawSound").GetComponent<AudioSource>().Play(); 
                cameraObj.GetComponent<ScoreShake>().shakeDuration = 0.2f;
                firstShakeLock = true;
                }
            }


            if(revealHold <= 0){ //when RevealHold time reaches 0
                gameState = "reset"; //go to game state reset
                // Restored here so the next reveal gets the full 2.5 second hold.
                revealHold = 5;//set RevealHold Time
            }

        }


        if (gameState == "reset") //if in game state reset
        {
            returnCardsTime -= 1.0f * Time.deltaTime; // start return cards countdown
            if(returnCardsTime <= 0){ //when return cards timer reaches 0
                p1Card1Selected = false; //reset cards selected
                p2Card1Selected = false;
                // Only p1's pose is reset here. The AI's movementState is left as the reveal set
                // it.
                p1MovementState = "idle";

                if((p1Card1Name == "rock" && p2Card1Name == "sci") || (p1Card1Name == "paper" && p2Card1Name == "rock") || (p1Card1Name == "sci" && p2Card1Name == "paper")){ //if p1 wins frst round
                    gameText.text = "p1 attacking"; // change game text
                    ai.GetComponent <aiScript> ().moveState = "thinkingDefMove"; //change ai state
                    gamePhase = "p1Atking"; //change game phase
                }
                if((p2Card1Name == "rock" && p1Card1Name == "sci") || (p2Card1Name == "paper" && p1Card1Name == "rock") || (p2Card1Name == "sci" && p1Card1Name == "paper")){ //if p2 wins frst round
                    gameText.text = "p2 attacking"; // change game text
                    ai.GetComponent <aiScript> ().moveState = "thinkingAtkMove"; //change ai state
                    gamePhase = "p2Atking"; //change game phase
                }

                 if((p2Card1Name == "rock" && p1Card1Name == "rock") || (p2Card1Name == "paper" && p1Card1Name == "paper") || (p2Card1Name == "sci" && p1Card1Name == "sci")){ //if draw
                    gameText.text = "play for first"; // change game text
                    ai.GetComponent <aiScript> ().moveState = "thinkingFirstMove";//change ai state
                    // Cleared on a draw so the replayed first move can play its sound and shake
                    // again.
                    firstShakeLock = false;
                    gamePhase = "playForStart";
                }

                

                

                // Set after the branches for every outcome, so a draw goes back to card selection
                // in the same phase.
                gameState = "selectingCards"; //go to game state selectingCards
                returnCardsTime = 1;//set returnCardsTime Time for next round
            }
            
        }
        
    }// play for start

    /// <summary>
    /// p1 attacks with one card. If p1 wins, p2 is stunned for 0 damage and p1 gets a combo. A draw
    /// is a plain hit for 10. If p2 wins, p2 guards for 0 damage and the attack passes to p2.
    /// </summary>
    void p1Atking() {
        p1PhaseText.text = "attacking";
        p2PhaseText.text = "defending";

        if(p1Card1Selected == true && p2Card1Selected == true && gameState == "selectingCards"){ // if both players have selected a card
            revealTime -= 1.0f * Time.deltaTime; // start revealtime countdown
            ai.GetComponent <aiScript> ().card1Slot = false;
            ai.GetComponent <aiScript> ().card2Slot = false;
            ai.GetComponent <aiScript> ().card3Slot = false;
            gameText.text = "reveal!"; // Change display text

            if(revealTime <= 0){ //when reveal time reaches 0
                gameState = "reveal"; //go to game state reveal
                revealTime = Random.Range(2,5);//set Reveal Time to another random number for next round
            }
        }


	    if (gameState == "reveal") //if gamestate is reaveal
        {
            revealHold -= 2.0f * Time.deltaTime; // start revealHold countdown

            //check winning conditions
            if((p1Card1Name == "rock" && p2Card1Name == "sci") || (p1Card1Name == "paper" && p2Card1Name == "rock") || (p1Card1Name == "sci" && p2Card1Name == "paper")){ // if p1 wins
            gameText.text = "p1 stunned p2!! - combo chance -"; //change game text
            ai.GetComponent <aiScript> ().movementState = "hit"; //change ai state
            // The damage target is set to p2 even for a stun or guard. damageFunc uses the 0
            // amount, together with the AI's "guard" state, to choose the effect and sound.
            damageDealtTo = "p2";
            damageAmount = 0;
            damageTrigger = true;

            }
            if((p1Card1Name == "rock" && p2Card1Name == "rock") || (p1Card1Name == "paper" && p2Card1Name == "paper") || (p1Card1Name == "sci" && p2Card1Name == "sci")){ // if draw
            gameText.text = "p1 hit p2!! - 10 dmg -"; //change game text
            ai.GetComponent <aiScript> ().movementState = "draw"; //change ai state
            p1MovementState = "draw";
            damageDealtTo = "p2";
            damageAmount = 10;
            damageTrigger = true;
            }
            if((p2Card1Name == "rock" && p1Card1Name == "sci") || (p2Card1Name == "paper" && p1Card1Name == "rock") || (p2Card1Name == "sci" && p1Card1Name == "paper")){ // if p2 wins
            gameText.text = "p2 Guards!! - no dmg -"; //change game text
            // Set before damageFunc runs on the next frame, so the guard check there sees "guard"
            // and shows the guard effect instead of the stun effect.
            ai.GetComponent <aiScript> ().movementState = "guard"; //change ai state
            p1MovementState = "blocked";
            damageDealtTo = "p2";
            damageAmount = 0;
            damageTrigger = true;
            }
            

            if(revealHold <= 0){ //when RevealHold time reaches 0
                gameState = "reset"; //go to game state reset
                revealHold = 5;//set RevealHold Time
            }

        }


        if (gameState == "reset") //if in game state reset
        {
            returnCardsTime -= 1.0f * Time.deltaTime; // start return cards countdown
            if(returnCardsTime <= 0){ //when return cards timer reaches 0
                p1Card1Selected = false; //reset cards selected
                p2Card1Selected = false;

                if((p1Card1Name == "rock" && p2Card1Name == "sci") || (p1Card1Name == "paper" && p2Card1Name == "rock") || (p1Card1Name == "sci" && p2Card1Name == "paper")){ //if p1 wins frst round
                    gameText.text = "p1 combo chance"; // change game text
                    ai.GetComponent <aiScript> ().moveState = "thinking1stCombo"; //change ai state
                    gamePhase = "p1Combo"; //change game phase
                    // A combo needs all three cards per side, so selection moves to selectingCombo
                    // instead of selectingCards.
                    gameState = "selectingCombo"; //change gameState
                }
                // Covers every outcome except a p1 win, so after a p1 attack that is not a win,
                // the attack always passes to p2.
                if((p1Card1Name == "rock" && p2Card1Name == "rock") || (p1Card1Name == "paper" && p2Card1Name == "paper") || (p1Card1Name == "sci" && p2Card1Name == "sci") || 
                (p2Card1Name == "rock" && p1Card1Name == "sci") || (p2Card1Name == "paper" && p1Card1Name == "rock") || (p2Card1Name == "sci" && p1Card1Name == "paper") || 
                (p1Card1Name == "rock" && p2Card1Name == "rock") || (p1Card1Name == "paper" && p2Card1Name == "paper") || (p1Card1Name == "sci" && p2Card1Name == "sci")){ //if draw or p2 wins
                    gameText.text = "p2 attacking"; // change game text
                    ai.GetComponent <aiScript> ().moveState = "thinkingAtkMove"; //change ai state
                    gamePhase = "p2Atking"; //change game phase
                    gameState = "selectingCards"; //change gameState
                }
                // Clearing the lock here is what allows damage to be applied again in the next
                // round.
                damageDealtTo = "";
                damageTrigger = false;
                damageLock = false;
                damageAmount = 0;
                returnCardsTime = 1;//set returnCardsTime Time for next round
            }
            
        }


    } //p1 atking

    /// <summary>
    /// p1's three-card combo. Each slot is judged separately into winnerCombo1 to winnerCombo3 as
    /// "p1", "p2" or "draw". The count of slots p1 wins, with no slot lost, sets the damage: 3 wins
    /// deal 40, 2 wins deal 20, 1 win deals 10. If p2 takes all three, the combo flips to p2.
    /// </summary>
    void p1Combo() {
        p1PhaseText.text = "atk combo";
        p2PhaseText.text = "def combo";
        // All six selection flags must be set, three per side, before the reveal countdown starts.
        if(p1Card1Selected == true && p1Card2Selected == true && p1Card3Selected == true && p2Card1Selected == true && p2Card2Selected == true && p2Card3Selected == true && gameState == "selectingCombo"){ // if both players have selected a card
            revealTime -= 1.0f * Time.deltaTime; // start revealtime countdown
            ai.GetComponent <aiScript> ().card1Slot = false;
            ai.GetComponent <aiScript> ().card2Slot = false;
            ai.GetComponent <aiScript> ().card3Slot = false;
            gameText.text = "reveal!"; // Change display text

            if(revealTime <= 0){ //when reveal time reaches 0
                gameState = "reveal"; //go to game state reveal
                revealTime = Random.Range(2,5);//set Reveal Time to another random number for next round
            }
        }


	    if (gameState == "reveal") //if gamestate is reaveal
        {
            revealHold -= 2.0f * Time.deltaTime; // start revealHold countdown

            //check winning conditions for p1
            if((p1Card1Name == "rock" && p2Card1Name == "sci") || (p1Card1Name == "paper" && p2Card1Name == "rock") || (p1Card1Name == "sci" && p2Card1Name == "paper")){ // if p1 wins
                winnerCombo1 = "p1";
            }
            if((p1Card2Name == "rock" && p2Card2Name == "sci") || (p1Card2Name == "paper" && p2Card2Name == "rock") || (p1Card2Name == "sci" && p2Card2Name == "paper")){ // if p1 wins
                winnerCombo2 = "p1";
            }
            if((p1Card3Name == "rock" && p2Card3Name == "sci") || (p1Card3Name == "paper" && p2Card3Name == "rock") || (p1Card3Name == "sci" && p2Card3Name == "paper")){ // if p1 wins
                winnerCombo3 = "p1";
            }

            //check winning conditions for p2
            if((p2Card1Name == "rock" && p1Card1Name == "sci") || (p2Card1Name == "paper" && p1Card1Name == "rock") || (p2Card1Name == "sci" && p1Card1Name == "paper")){ // if p2 wins
                winnerCombo1 = "p2";
            }
            if((p2Card2Name == "rock" && p1Card2Name == "sci") || (p2Card2Name == "paper" && p1Card2Name == "rock") || (p2Card2Name == "sci" && p1Card2Name == "paper")){ // if p2 wins
                winnerCombo2 = "p2";
            }
            if((p2Card3Name == "rock" && p1Card3Name == "sci") || (p2Card3Name == "paper" && p1Card3Name == "rock") || (p2Card3Name == "sci" && p1Card3Name == "paper")){ // if p2 wins
                winnerCombo3 = "p2";
            }

            //check draw conditions
            if((p2Card1Name == "rock" && p1Card1Name == "rock") || (p2Card1Name == "paper" && p1Card1Name == "paper") || (p2Card1Name == "sci" && p1Card1Name == "sci")){ // if draw
                winnerCombo1 = "draw";
            }
            if((p2Card2Name == "rock" && p1Card2Name == "rock") || (p2Card2Name == "paper" && p1Card2Name == "paper") || (p2Card2Name == "sci" && p1Card2Name == "sci")){ // if draw
                winnerCombo2 = "draw";
            }
            if((p2Card3Name == "rock" && p1Card3Name == "rock") || (p2Card3Name == "paper" && p1Card3Name == "paper") || (p2Card3Name == "sci" && p1Card3Name == "sci")){ // if draw
                winnerCombo3 = "draw";
            }
            

            if(revealHold <= 0){ //when RevealHold time reaches 0
                // showCombo comes before reset, so the result text stays on screen for one
                // returnCardsTime period before the phase changes.
                gameState = "showCombo"; //go to game state showCombo
                revealHold = 5;//set RevealHold Time
            }

        }


        if (gameState == "showCombo") //if in game state showCombo
        {
            returnCardsTime -= 1.0f * Time.deltaTime; // start return cards countdown
            if(returnCardsTime <= 0){ //when return cards timer reaches 0
                // The selection flags are cleared before scoring. Scoring only reads the
                // winnerCombo fields, which stay set for the reset step.
                p1Card1Selected = false; //reset cards selected
                p2Card1Selected = false;
                p1Card2Selected = false;
                p2Card2Selected = false;
                p1Card3Selected = false;
                p2Card3Selected = false;

                //which combo wins
                //critical
                if(winnerCombo1 == "p1" && winnerCombo2 == "p1" && winnerCombo3 == "p1"){ //if p1 wins all three
                    gameText.text = "critical hit!! - 40 dmg -"; //change game text
                    damageDealtTo = "p2";
                    damageAmount = 40;
                    damageTrigger = true;
                    gameState = "reset"; //change gameState to reset
                    // Each outcome sets returnCardsTime back to 1 so the reset step below waits
                    // another second.
                    returnCardsTime = 1;//set returnCardsTime Time for next round
                }
                // No damage is set here. The flip only takes effect in the reset step, which hands
                // p2 its own combo.
                if(winnerCombo1 == "p2" && winnerCombo2 == "p2" && winnerCombo3 == "p2"){ //if p2 wins all three
                    gameText.text = "full counter!! - combo flipped -"; //change game text
                    gameState = "reset"; //change gameState to reset
                    returnCardsTime = 1;//set returnCardsTime Time for next round
                }

                //2hits
                if((winnerCombo1 == "p1" && winnerCombo2 == "p1" && winnerCombo3 == "p2") || (winnerCombo1 == "p1" && winnerCombo2 == "p2" && winnerCombo3 == "p1") || (winnerCombo1 == "p2" && winnerCombo2 == "p1" && winnerCombo3 == "p1") ||
                (winnerCombo1 == "p1" && winnerCombo2 == "p1" && winnerCombo3 == "draw") || (winnerCombo1 == "p1" && winnerCombo2 == "draw" && winnerCombo3 == "p1") || (winnerCombo1 == "draw" && winnerCombo2 == "p1" && winnerCombo3 == "p1")){ //if p1 wins two
                    gameText.text = "hit for 2!! - 20 dmg -"; //change game text
                    damageDealtTo = "p2";
                    damageAmount = 20;
                    damageTrigger = true;
                    gameState = "reset"; //change gameState to reset
                    returnCardsTime = 1;//set returnCardsTime Time for next round
                }

                //1 hit
                if((winnerCombo1 == "p1" && winnerCombo2 == "p2" && winnerCombo3 == "p2") || (winnerCombo1 == "p2" && winnerCombo2 == "p2" && winnerCombo3 == "p1") || (winnerCombo1 == "p2" && winnerCombo2 == "p1" && winnerCombo3 == "p2") ||
                (winnerCombo1 == "draw" && winnerCombo2 == "draw" && winnerCombo3 == "p1") || (winnerCombo1 == "draw" && winnerCombo2 == "p1" && winnerCombo3 == "draw") || (winnerCombo1 == "p1" && winnerCombo2 == "draw" && winnerCombo3 == "draw") ||
                (winnerCombo1 == "draw" && winnerCombo2 == "p2" && winnerCombo3 == "p1") || (winnerCombo1 == "draw" && winnerCombo2 == "p1" && winnerCombo3 == "p2") || (winnerCombo1 == "p2" && winnerCombo2 == "p1" && winnerCombo3 == "draw") ||
                (winnerCombo1 == "p1" && winnerCombo2 == "p2" && winnerCombo3 == "draw") || (winnerCombo1 == "p1" && winnerCombo2 == "draw" && winnerCombo3 == "p2") || (winnerCombo1 == "p2" && winnerCombo2 == "draw" && winnerCombo3 == "p1")){ //if p1 wins one
                    gameText.text = "hit for 1!! - 10 dmg -"; //change game text
                    damageDealtTo = "p2";
                    damageAmount = 10;
                    damageTrigger = true;
                    gameState = "reset"; //change gameState to reset
                    returnCardsTime = 1;//set returnCardsTime Time for next round
                }

                //draws
                if((winnerCombo1 != "p1" && winnerCombo2 != "p1" && winnerCombo3 != "p1" && (winnerCombo1 == "draw" || winnerCombo2 == "draw" || winnerCombo3 == "draw"))){ //if p1 lands no hit and it is no full counter
                    gameText.text = "draw. no exta hits landed"; //change game text
                    gameState = "reset"; //change gameState to reset
                    returnCardsTime = 1;//set returnCardsTime Time for next round
                }
                
            }
        }

        // Reads the same winnerCombo values a second time to choose the next phase. This code and
        // the showCombo branches above must list the same outcomes.
        if (gameState == "reset") //if in game state reset
        {
            returnCardsTime -= 1.0f * Time.deltaTime; // start return cards countdown
            if(returnCardsTime <= 0){ //when return cards timer reaches 0
                

                //which combo wins first
                //critical
                if(winnerCombo1 == "p1" && winnerCombo2 == "p1" && winnerCombo3 == "p1"){ //if p1 wins all three
                    gameText.text = "critzzz famm"; //change game text
                    // Every outcome except a full counter ends p1's turn and hands the attack to
                    // p2.
                    ai.GetComponent <aiScript> ().moveState = "thinkingAtkMove"; //change ai state
                    gameState = "selectingCards"; //change gameState to selectingCards
                    gamePhase = "p2Atking";
                }
                if(winnerCombo1 == "p2" && winnerCombo2 == "p2" && winnerCombo3 == "p2"){ //if p2 wins all three
                    gameText.text = "fuuullll counter!!!!!"; //change game text
                    // After a full counter, play goes straight to p2's combo without a new attack
                    // round.
                    ai.GetComponent <aiScript> ().moveState = "thinking1stCombo"; //change ai state
                    gameState = "selectingCombo"; //change gameState to combo
                    gamePhase = "p2Combo";
                }

                //2hits
                if((winnerCombo1 == "p1" && winnerCombo2 == "p1" && winnerCombo3 == "p2") || (winnerCombo1 == "p1" && winnerCombo2 == "p2" && winnerCombo3 == "p1") || (winnerCombo1 == "p2" && winnerCombo2 == "p1" && winnerCombo3 == "p1") ||
                (winnerCombo1 == "p1" && winnerCombo2 == "p1" && winnerCombo3 == "draw") || (winnerCombo1 == "p1" && winnerCombo2 == "draw" && winnerCombo3 == "p1") || (winnerCombo1 == "draw" && winnerCombo2 == "p1" && winnerCombo3 == "p1")){ //if p1 wins two
                    gameText.text = "jheeze! 2 hits landed..."; //change game text
                    ai.GetComponent <aiScript> ().moveState = "thinkingAtkMove"; //change ai state
                    gameState = "selectingCards"; //change gameState to selectingCards
                    gamePhase = "p2Atking";
                }

                //1 hit
                if((winnerCombo1 == "p1" && winnerCombo2 == "p2" && winnerCombo3 == "p2") || (winnerCombo1 == "p2" && winnerCombo2 == "p2" && winnerCombo3 == "p1") || (winnerCombo1 == "p2" && winnerCombo2 == "p1" && winnerCombo3 == "p2") ||
                (winnerCombo1 == "draw" && winnerCombo2 == "draw" && winnerCombo3 == "p1") || (winnerCombo1 == "draw" && winnerCombo2 == "p1" && winnerCombo3 == "draw") || (winnerCombo1 == "p1" && winnerCombo2 == "draw" && winnerCombo3 == "draw") ||
                (winnerCombo1 == "draw" && winnerCombo2 == "p2" && winnerCombo3 == "p1") || (winnerCombo1 == "draw" && winnerCombo2 == "p1" && winnerCombo3 == "p2") || (winnerCombo1 == "p2" && winnerCombo2 == "p1" && winnerCombo3 == "draw") ||
                (winnerCombo1 == "p1" && winnerCombo2 == "p2" && winnerCombo3 == "draw") || (winnerCombo1 == "p1" && winnerCombo2 == "draw" && winnerCombo3 == "p2") || (winnerCombo1 == "p2" && winnerCombo2 == "draw" && winnerCombo3 == "p1")){ //if p1 wins one
                    gameText.text = "meh..1 hit landed..."; //change game text
                    ai.GetComponent <aiScript> ().moveState = "thinkingAtkMove"; //change ai state
                    gameState = "selectingCards"; //change gameState to selectingCards
                    gamePhase = "p2Atking";
                }
                //draw
                else if((winnerCombo1 != "p1" && winnerCombo2 != "p1" && winnerCombo3 != "p1" && (winnerCombo1 == "draw" || winnerCombo2 == "draw" || winnerCombo3 == "draw"))){ //if p1 lands no hit and it is no full counter
                    gameText.text = "no combo! dead!"; //change game text
                    ai.GetComponent <aiScript> ().moveState = "thinkingAtkMove"; //change ai state
                    gameState = "selectingCards"; //change gameState to selectingCards
                    gamePhase = "p2Atking";
                }
                
                damageDealtTo = "";
                damageTrigger = false;
                damageLock = false;
                damageAmount = 0;
                // The combo counters are cleared here. The winnerCombo fields are not cleared and
                // carry over until the next combo reveal overwrites them.
                p1ComboNum = 0; //set combonum to 0
                p2ComboNum = 0; //set combonum to 0
                returnCardsTime = 1;//set returnCardsTime Time for next round
            }
            
        }


    } //p1 combo

    /// <summary>
    /// Mirror of p1Atking with the sides swapped. A p2 win stuns p1 and opens p2Combo, a draw hits
    /// p1 for 10, and a p1 win is a guard that passes the attack to p1.
    /// </summary>
    void p2Atking() {
        p1PhaseText.text = "defending";
        p2PhaseText.text = "attacking";

        if(p1Card1Selected == true && p2Card1Selected == true && gameState == "selectingCards"){ // if both players have selected a card
            revealTime -= 1.0f * Time.deltaTime; // start revealtime countdown
            ai.GetComponent <aiScript> ().card1Slot = false;
            ai.GetComponent <aiScript> ().card2Slot = false;
            ai.GetComponent <aiScript> ().card3Slot = false;
            gameText.text = "reveal!"; // Change display text

            if(revealTime <= 0){ //when reveal time reaches 0
                gameState = "reveal"; //go to game state reveal
                revealTime = Random.Range(2,5);//set Reveal Time to another random number for next round
            }
        }


	    if (gameState == "reveal") //if gamestate is reaveal
        {
            revealHold -= 2.0f * Time.deltaTime; // start revealHold countdown

            //check winning conditions
            if((p2Card1Name == "rock" && p1Card1Name == "sci") || (p2Card1Name == "paper" && p1Card1Name == "rock") || (p2Card1Name == "sci" && p1Card1Name == "paper")){ // if p2 wins
            gameText.text = "p2 stunned p1!! - combo chance -"; //change game text
            p1MovementState = "hit"; //change player state
            damageDealtTo = "p1";
            damageAmount = 0;
            damageTrigger = true;

            }
            if((p2Card1Name == "rock" && p1Card1Name == "rock") || (p2Card1Name == "paper" && p1Card1Name == "paper") || (p2Card1Name == "sci" && p1Card1Name == "sci")){ // if draw
            gameText.text = "p2 hit p1!! - 10 dmg -"; //change game text
            p1MovementState = "draw"; //change player state
            ai.GetComponent <aiScript> ().movementState = "draw"; //change ai state
            damageDealtTo = "p1";
            damageAmount = 10;
            damageTrigger = true;
            }
            if((p1Card1Name == "rock" && p2Card1Name == "sci") || (p1Card1Name == "paper" && p2Card1Name == "rock") || (p1Card1Name == "sci" && p2Card1Name == "paper")){ // if p1 wins
            gameText.text = "p1 Guards!! - no dmg -"; //change game text
            // p1's pose is set to "guard" so that damageFunc, which checks p1MovementState, shows
            // the guard effect instead of the stun effect.
            p1MovementState = "guard"; //change player state
            ai.GetComponent <aiScript> ().movementState = "blocked"; //change ai state
            damageDealtTo = "p1";
            damageAmount = 0;
            damageTrigger = true;
            }

            

            if(revealHold <= 0){ //when RevealHold time reaches 0
                gameState = "reset"; //go to game state reset
                revealHold = 5;//set RevealHold Time
            }

        }


        if (gameState == "reset") //if in game state reset
        {
            returnCardsTime -= 1.0f * Time.deltaTime; // start return cards countdown
            if(returnCardsTime <= 0){ //when return cards timer reaches 0
                p1Card1Selected = false; //reset cards selected
                p2Card1Selected = false;

                if((p2Card1Name == "rock" && p1Card1Name == "sci") || (p2Card1Name == "paper" && p1Card1Name == "rock") || (p2Card1Name == "sci" && p1Card1Name == "paper")){ //if p2 wins frst round
                    gameText.text = "p2 combo chance"; // change game text
                    ai.GetComponent <aiScript> ().moveState = "thinking1stCombo"; //change ai state
                    gamePhase = "p2Combo"; //change game phase
                    gameState = "selectingCombo"; //change gameState
                }
                // Covers draws and p1 wins, so after a p2 attack that is not a win, the attack
                // always returns to p1.
                if((p2Card1Name == "rock" && p1Card1Name == "rock") || (p2Card1Name == "paper" && p1Card1Name == "paper") || (p2Card1Name == "sci" && p1Card1Name == "sci") || 
                (p1Card1Name == "rock" && p2Card1Name == "sci") || (p1Card1Name == "paper" && p2Card1Name == "rock") || (p1Card1Name == "sci" && p2Card1Name == "paper")){ //if draw or p1 wins
                    gameText.text = "p1 attacking"; // change game text
                    ai.GetComponent <aiScript> ().moveState = "thinkingDefMove"; //change ai state
                    gamePhase = "p1Atking"; //change game phase
                    gameState = "selectingCards"; //change gameState
                }


                damageDealtTo = "";
                damageTrigger = false;
                damageLock = false;
                damageAmount = 0;
                returnCardsTime = 1;//set returnCardsTime Time for next round
            }
            
        }


    } //ai atking

    /// <summary>
    /// Mirror of p1Combo with p2 as the attacker. The damage is dealt to p1, and a p1 sweep flips
    /// the combo back to p1.
    /// </summary>
    void p2Combo() {
        p1PhaseText.text = "def combo";
        p2PhaseText.text = "atk combo";
        if(p1Card1Selected == true && p1Card2Selected == true && p1Card3Selected == true && p2Card1Selected == true && p2Card2Selected == true && p2Card3Selected == true && gameState == "selectingCombo"){ // if both players have selected a card
            revealTime -= 1.0f * Time.deltaTime; // start revealtime countdown
            ai.GetComponent <aiScript> ().card1Slot = false;
            ai.GetComponent <aiScript> ().card2Slot = false;
            ai.GetComponent <aiScript> ().card3Slot = false;
            gameText.text = "reveal!"; // Change display text

            if(revealTime <= 0){ //when reveal time reaches 0
                gameState = "reveal"; //go to game state reveal
                revealTime = Random.Range(2,5);//set Reveal Time to another random number for next round
            }
        }


	    if (gameState == "reveal") //if gamestate is reaveal
        {
            revealHold -= 2.0f * Time.deltaTime; // start revealHold countdown

            //check winning conditions for p2
            if((p2Card1Name == "rock" && p1Card1Name == "sci") || (p2Card1Name == "paper" && p1Card1Name == "rock") || (p2Card1Name == "sci" && p1Card1Name == "paper")){ // if p2 wins
                winnerCombo1 = "p2";
            }
            if((p2Card2Name == "rock" && p1Card2Name == "sci") || (p2Card2Name == "paper" && p1Card2Name == "rock") || (p2Card2Name == "sci" && p1Card2Name == "paper")){ // if p2 wins
                winnerCombo2 = "p2";
            }
            if((p2Card3Name == "rock" && p1Card3Name == "sci") || (p2Card3Name == "paper" && p1Card3Name == "rock") || (p2Card3Name == "sci" && p1Card3Name == "paper")){ // if p2 wins
                winnerCombo3 = "p2";
            }

            //check winning conditions for p1
            if((p1Card1Name == "rock" && p2Card1Name == "sci") || (p1Card1Name == "paper" && p2Card1Name == "rock") || (p1Card1Name == "sci" && p2Card1Name == "paper")){ // if p1 wins
                winnerCombo1 = "p1";
            }
            if((p1Card2Name == "rock" && p2Card2Name == "sci") || (p1Card2Name == "paper" && p2Card2Name == "rock") || (p1Card2Name == "sci" && p2Card2Name == "paper")){ // if p1 wins
                winnerCombo2 = "p1";
            }
            if((p1Card3Name == "rock" && p2Card3Name == "sci") || (p1Card3Name == "paper" && p2Card3Name == "rock") || (p1Card3Name == "sci" && p2Card3Name == "paper")){ // if p1 wins
                winnerCombo3 = "p1";
            }

            //check draw conditions
            if((p1Card1Name == "rock" && p2Card1Name == "rock") || (p1Card1Name == "paper" && p2Card1Name == "paper") || (p1Card1Name == "sci" && p2Card1Name == "sci")){ // if draw
                winnerCombo1 = "draw";
            }
            if((p2Card2Name == "rock" && p1Card2Name == "rock") || (p2Card2Name == "paper" && p1Card2Name == "paper") || (p2Card2Name == "sci" && p1Card2Name == "sci")){ // if draw
                winnerCombo2 = "draw";
            }
            if((p2Card3Name == "rock" && p1Card3Name == "rock") || (p2Card3Name == "paper" && p1Card3Name == "paper") || (p2Card3Name == "sci" && p1Card3Name == "sci")){ // if draw
                winnerCombo3 = "draw";
            }
            

            if(revealHold <= 0){ //when RevealHold time reaches 0
                gameState = "showCombo"; //go to game state showCombo
                revealHold = 5;//set RevealHold Time
            }

        }


        // The same two-step hand-off as in p1Combo: the result is shown for one returnCardsTime
        // period, then reset chooses the next phase.
        if (gameState == "showCombo") //if in game state showCombo
        {
            returnCardsTime -= 1.0f * Time.deltaTime; // start return cards countdown
            if(returnCardsTime <= 0){ //when return cards timer reaches 0
                p1Card1Selected = false; //reset cards selected
                p2Card1Selected = false;
                p1Card2Selected = false;
                p2Card2Selected = false;
                p1Card3Selected = false;
                p2Card3Selected = false;

                //which combo wins
                //critical
                if(winnerCombo1 == "p2" && winnerCombo2 == "p2" && winnerCombo3 == "p2"){ //if p2 wins all three
                    gameText.text = "critical hit!! - 40 dmg -"; //change game text
                    damageDealtTo = "p1";
                    damageAmount = 40;
                    damageTrigger = true;
                    gameState = "reset"; //change gameState to reset
                    returnCardsTime = 1;//set returnCardsTime Time for next round
                }
                if(winnerCombo1 == "p1" && winnerCombo2 == "p1" && winnerCombo3 == "p1"){ //if p1 wins all three
                    gameText.text = "full counter!! - combo flipped -"; //change game text
                    gameState = "reset"; //change gameState to reset
                    returnCardsTime = 1;//set returnCardsTime Time for next round
                }

                //2hits
                if((winnerCombo1 == "p2" && winnerCombo2 == "p2" && winnerCombo3 == "p1") || (winnerCombo1 == "p2" && winnerCombo2 == "p1" && winnerCombo3 == "p2") || (winnerCombo1 == "p1" && winnerCombo2 == "p2" && winnerCombo3 == "p2") ||
                (winnerCombo1 == "p2" && winnerCombo2 == "p2" && winnerCombo3 == "draw") || (winnerCombo1 == "p2" && winnerCombo2 == "draw" && winnerCombo3 == "p2") || (winnerCombo1 == "draw" && winnerCombo2 == "p2" && winnerCombo3 == "p2")){ //if p2 wins two
                    gameText.text = "hit for 2!! - 20 dmg -"; //change game text
                    damageDealtTo = "p1";
                    damageAmount = 20;
                    damageTrigger = true;
                    gameState = "reset"; //change gameState to reset
                    returnCardsTime = 1;//set returnCardsTime Time for next round
                }

                //1 hit
                if((winnerCombo1 == "p2" && winnerCombo2 == "p1" && winnerCombo3 == "p1") || (winnerCombo1 == "p1" && winnerCombo2 == "p1" && winnerCombo3 == "p2") || (winnerCombo1 == "p1" && winnerCombo2 == "p2" && winnerCombo3 == "p1") ||
                (winnerCombo1 == "draw" && winnerCombo2 == "draw" && winnerCombo3 == "p2") || (winnerCombo1 == "draw" && winnerCombo2 == "p2" && winnerCombo3 == "draw") || (winnerCombo1 == "p2" && winnerCombo2 == "draw" && winnerCombo3 == "draw") ||
                (winnerCombo1 == "draw" && winnerCombo2 == "p1" && winnerCombo3 == "p2") || (winnerCombo1 == "draw" && winnerCombo2 == "p2" && winnerCombo3 == "p1") || (winnerCombo1 == "p1" && winnerCombo2 == "p2" && winnerCombo3 == "draw") ||
                (winnerCombo1 == "p2" && winnerCombo2 == "p1" && winnerCombo3 == "draw") || (winnerCombo1 == "p2" && winnerCombo2 == "draw" && winnerCombo3 == "p1") || (winnerCombo1 == "p1" && winnerCombo2 == "draw" && winnerCombo3 == "p2")){ //if p2 wins one
                    gameText.text = "hit for 1!! - 10 dmg -"; //change game text
                    damageDealtTo = "p1";
                    damageAmount = 10;
                    damageTrigger = true;
                    gameState = "reset"; //change gameState to reset
                    returnCardsTime = 1;//set returnCardsTime Time for next round
                }

                if((winnerCombo1 != "p2" && winnerCombo2 != "p2" && winnerCombo3 != "p2" && (winnerCombo1 == "draw" || winnerCombo2 == "draw" || winnerCombo3 == "draw"))){ //if p2 lands no hit and it is no full counter
                    gameText.text = "draw. no exta hits landed"; //change game text
                    gameState = "reset"; //change gameState to reset
                    returnCardsTime = 1;//set returnCardsTime Time for next round
                }
            }
        }

        // The phase choices here must stay in step with the scoring branches in showCombo above.
        if (gameState == "reset") //if in game state reset
        {
            returnCardsTime -= 1.0f * Time.deltaTime; // start return cards countdown
            if(returnCardsTime <= 0){ //when return cards timer reaches 0
                

                //which combo wins first
                //critical
                if(winnerCombo1 == "p2" && winnerCombo2 == "p2" && winnerCombo3 == "p2"){ //if p2 wins all three
                    gameText.text = "P2! critzzz famm"; //change game text
                    // After p2's combo, the AI is set to defend and p1 takes the next attack.
                    ai.GetComponent <aiScript> ().moveState = "thinkingDefMove"; //change ai state
                    gameState = "selectingCards"; //change gameState to selectingCards
                    gamePhase = "p1Atking";
                }
                if(winnerCombo1 == "p1" && winnerCombo2 == "p1" && winnerCombo3 == "p1"){ //if p1 wins all three
                    gameText.text = "P2! fuuullll Counter!!!"; //change game text
                    // After a flip, p1 gets a combo straight away without a new attack round.
                    ai.GetComponent <aiScript> ().moveState = "thinking1stCombo"; //change ai state
                    gameState = "selectingCombo"; //change gameState to combo
                    gamePhase = "p1Combo";
                }

                //2hits
                if((winnerCombo1 == "p2" && winnerCombo2 == "p2" && winnerCombo3 == "p1") || (winnerCombo1 == "p2" && winnerCombo2 == "p1" && winnerCombo3 == "p2") || (winnerCombo1 == "p1" && winnerCombo2 == "p2" && winnerCombo3 == "p2") ||
                (winnerCombo1 == "p2" && winnerCombo2 == "p2" && winnerCombo3 == "draw") || (winnerCombo1 == "p2" && winnerCombo2 == "draw" && winnerCombo3 == "p2") || (winnerCombo1 == "draw" && winnerCombo2 == "p2" && winnerCombo3 == "p2")){ //if p2 wins two
                    gameText.text = "P2! 2 hits, gang gang"; //change game text
                    ai.GetComponent <aiScript> ().moveState = "thinkingDefMove"; //change ai state
                    gameState = "selectingCards"; //change gameState to selectingCards
                    gamePhase = "p1Atking";
                }

                //1 hit
                if((winnerCombo1 == "p2" && winnerCombo2 == "p1" && winnerCombo3 == "p1") || (winnerCombo1 == "p1" && winnerCombo2 == "p1" && winnerCombo3 == "p2") || (winnerCombo1 == "p1" && winnerCombo2 == "p2" && winnerCombo3 == "p1") ||
                (winnerCombo1 == "draw" && winnerCombo2 == "draw" && winnerCombo3 == "p2") || (winnerCombo1 == "draw" && winnerCombo2 == "p2" && winnerCombo3 == "draw") || (winnerCombo1 == "p2" && winnerCombo2 == "draw" && winnerCombo3 == "draw") ||
                (winnerCombo1 == "draw" && winnerCombo2 == "p1" && winnerCombo3 == "p2") || (winnerCombo1 == "draw" && winnerCombo2 == "p2" && winnerCombo3 == "p1") || (winnerCombo1 == "p1" && winnerCombo2 == "p2" && winnerCombo3 == "draw") ||
                (winnerCombo1 == "p2" && winnerCombo2 == "p1" && winnerCombo3 == "draw") || (winnerCombo1 == "p2" && winnerCombo2 == "draw" && winnerCombo3 == "p1") || (winnerCombo1 == "p1" && winnerCombo2 == "draw" && winnerCombo3 == "p2")){ //if p2 wins one
                    gameText.text = "P2! 1 hits, whatever..."; //change game text
                    ai.GetComponent <aiScript> ().moveState = "thinkingDefMove"; //change ai state
                    gameState = "selectingCards"; //change gameState to selectingCards
                    gamePhase = "p1Atking";
                }

                //draw
                if((winnerCombo1 != "p2" && winnerCombo2 != "p2" && winnerCombo3 != "p2" && (winnerCombo1 == "draw" || winnerCombo2 == "draw" || winnerCombo3 == "draw"))){ //if p2 lands no hit and it is no full counter
                    gameText.text = "P2! no combo! dead!"; //change game text
                    ai.GetComponent <aiScript> ().moveState = "thinkingDefMove"; //change ai state
                    gameState = "selectingCards"; //change gameState to selectingCards
                    gamePhase = "p1Atking";
                }
                
                damageDealtTo = "";
                damageTrigger = false;
                damageLock = false;
                damageAmount = 0;
                // Both combo counters are cleared here, as in p1Combo's reset.
                p1ComboNum = 0; //set combonum to 0
                p2ComboNum = 0; //set combonum to 0
                returnCardsTime = 1;//set returnCardsTime Time for next round
            }
            
        }


    } //ai combo

    /// <summary>
    /// Applies at most one pending hit per round. damageTrigger asks for the hit and damageLock
    /// blocks repeats. The reveal branches set damageTrigger again on every frame of the hold, so
    /// the lock keeps a 10 damage draw from being taken once per frame. Each phase's reset step
    /// clears the lock when the round ends.
    /// </summary>
    void damageFunc() {
        if(damageTrigger == true && damageLock == false){ // if damage trigger is true and damage lock hasnt occured yet
            if(damageDealtTo == "p1"){ //if p1 in the damageDealtTo
                // A guard takes priority over the damage amount. In the 0 damage cases the guard
                // pose decides between the guard effect and the stun effect.
                if(p1MovementState == "guard"){// if p1 is guarding
                    GameObject.Find("guardSound").GetComponent<AudioSource>().Play(); 
                    // p1's effects spawn at the dmg10 prefab's own stored position and rotation.
                    Instantiate(guard,dmg10.transform.position,dmg10.transform.rotation); // call guard particle effect
                }else if(damageAmount == 0){//if p2 is stunning
                    GameObject.Find("hitSound").GetComponent<AudioSource>().Play(); 
                    Instantiate(stunned,dmg10.transform.position,dmg10.transform.rotation); // call stunning particle effect
                }else if(damageAmount == 10){ // if its just 10 dmg
                    GameObject.Find("drawSound").GetComponent<AudioSource>().Play(); 
                    Instantiate(dmg10,dmg10.transform.position,dmg10.transform.rotation); // call 10 dmg particle effect
                }else if(damageAmount == 20){ // if its just 20 dmg
                    // The 20 damage hit plays no sound, only the effect.
                    Instantiate(dmg20,dmg10.transform.position,dmg10.transform.rotation); // call 20 dmg particle effect
                }else if(damageAmount == 40){ // if its just 40 dmg
                    GameObject.Find("hitSound").GetComponent<AudioSource>().Play(); 
                    Instantiate(dmg40,dmg10.transform.position,dmg10.transform.rotation); // call 40 dmg particle effect
                }
                // The shake and the health change happen for every amount, including 0 for a guard
                // or stun, where the subtraction leaves health unchanged.
                cameraObj.GetComponent<ScoreShake>().shakeDuration = 0.2f;
                p1Health -= damageAmount; //subtract whatever damage p1 took
                // The lock stays set until a phase's reset clears it, so a trigger set again
                // during the same reveal hold is ignored.
                damageLock = true; // lock the effect 
                damageTrigger = false; // set trigger to false
            }
            if(damageDealtTo == "p2"){ //if p2 in the damageDealtTo
                // p2's guard is read from the AI's movementState, not from a field in this script.
                if(ai.GetComponent <aiScript> ().movementState == "guard"){// if p2 is guarding
                    GameObject.Find("guardSound").GetComponent<AudioSource>().Play(); 
                    // p2's effects spawn at a fixed world point instead of the prefab position.
                    Instantiate(guard,new Vector3(0,(7.560665f),-1.69f),dmg10.transform.rotation); // call guard particle effect
                }else if(damageAmount == 0){//if p1 is stunning
                    GameObject.Find("hitSound").GetComponent<AudioSource>().Play(); 
                    Instantiate(stunned,new Vector3(0,(7.560665f),-1.69f),dmg10.transform.rotation); // call stunning particle effect
                }else if(damageAmount == 10){ // if its just 10 dmg
                    GameObject.Find("drawSound").GetComponent<AudioSource>().Play(); 
                    Instantiate(dmg10,new Vector3(0,(7.560665f),-1.69f),dmg10.transform.rotation); // call 10 dmg particle effect
                }else if(damageAmount == 20){ // if its just 20 dmg
                    Instantiate(dmg20,new Vector3(0,(7.560665f),-1.69f),dmg10.transform.rotation); // call 20 dmg particle effect
                }else if(damageAmount == 40){ // if its just 40 dmg
                    GameObject.Find("hitSound").GetComponent<AudioSource>().Play(); 
                    Instantiate(dmg40,new Vector3(0,(7.560665f),-1.69f),dmg10.transform.rotation); // call 40 dmg particle effect
                }
                cameraObj.GetComponent<ScoreShake>().shakeDuration = 0.2f;
                p2Health -= damageAmount; //subtract whatever damage p2 
                damageLock = true; // lock the effect 
                damageTrigger = false; // set trigger to false
            }
        }
    }


} //main script
