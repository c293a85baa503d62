/*
 * xUnit tests that play the Game scene frame by frame and check mainScript's turn state, health,
 * texts, card and camera positions, played sounds and saved settings. Start loads a fresh Game and
 * can drop straight into a later turn by presetting main's gamePhase and the opponent's moveState.
 * Beats, Answer, NextPick and PlayUntil pick p1's cards by reading p2's shown choices, so p1 can
 * win, draw or lose on purpose. Time runs at 60 frames a second, so a span in seconds is that many
 * sixtieths of frames.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Play;

public class DuelTests
{
    mainScript main;
    aiScript ai;

    // The card that beats this one.
    static string Beats(string card)
    {
        // Rock gives paper, paper gives sci, and anything else gives rock. Applying it twice gives
        // the card this one beats: Beats(Beats("rock")) = Beats("paper") = "sci".
        return card == "rock" ? "paper" : card == "paper" ? "sci" : "rock";
    }

    static GameObject P2Card(string name)
    {
        // p1 and p2 cards share names, so the p2CardScript check picks out p2's card.
        return Engine.scene.Find(obj => obj.name == name && obj.GetComponent<p2CardScript>() != null);
    }

    // Loads the Game and, for a phase other than the first move, sets the turn as the duel would.
    void Start(string phase = "playForStart", string aiState = null)
    {
        Load("Game");
        main = Get<mainScript>("main");
        ai = Get<aiScript>("enemy");
        // The phase is set after loading, so the turn starts there instead of at the first move.
        main.gamePhase = phase;
        if (aiState != null) ai.moveState = aiState;
    }

    // p1's card for the opponent's first card: "win", "draw" or "lose" against it.
    void Answer(string result)
    {
        // The opponent has up to 2.1 s to show its first card.
        Assert.True(WaitFor(() => main.p2Card1Selected, 2.1f));
        string card = main.p2Card1Name;
        // Against paper, win plays sciCard, draw plays paperCard and lose plays rockCard.
        Do("click " + (result == "win" ? Beats(card) : result == "draw" ? card : Beats(Beats(card))) + "Card");
    }

    // p1 sees every card it can before it answers; only its first move and its own combos are blind.
    string NextPick()
    {
        if (main.gameState == "selectingCards" && !main.p1Card1Selected)
        {
            // p1's first move is always rock, chosen blind.
            if (main.gamePhase == "playForStart") return "rock";
            // Null means wait a frame until p2's first card is shown, then answer it with the card
            // that beats it.
            return main.p2Card1Selected ? Beats(main.p2Card1Name) : null;
        }
        // A combo number above 2 means all three combo cards are in.
        if (main.gameState != "selectingCombo" || main.p1ComboNum > 2) return null;
        // In p1's own combo the picks are rock, paper, sci in that order.
        if (main.gamePhase == "p1Combo") return new[] { "rock", "paper", "sci" }[main.p1ComboNum];
        string[] names = { main.p2Card1Name, main.p2Card2Name, main.p2Card3Name };
        bool[] chosen = { main.p2Card1Selected, main.p2Card2Selected, main.p2Card3Selected };
        // In p2's combo, each slot is answered only after p2 has picked that slot, so p1 wins
        // every slot it plays.
        return chosen[main.p1ComboNum] ? Beats(names[main.p1ComboNum]) : null;
    }

    // Plays p1's picks until done, for at most that many seconds.
    bool PlayUntil(System.Func<bool> done, float seconds)
    {
        // The check runs before each frame, for at most seconds × 60 frames; 1200 s is up to
        // 72,000 frames.
        for (int frame = 0; frame < seconds * 60 && !done(); frame++)
        {
            string pick = NextPick();
            if (pick != null) Do("click " + pick + "Card");
            else Engine.Frame();
        }
        return done();
    }

    [Fact]
    public void DuelIsPlayedUntilOneSideIsOut()
    {
        Start();
        Assert.Equal("first move", Get<Text>("p1PhaseText").text);
        // p1 answers every shown card with its beater, so the duel is expected to end with p1
        // winning at full health.
        Assert.True(PlayUntil(() => main.winLoseState != "idle", 1200));
        Engine.Frame();
        Assert.Equal("win", main.winLoseState);
        Assert.Equal("100", Get<Text>("p1HPText").text);
        Assert.True(int.Parse(Get<Text>("p2HPText").text) <= 0);
    }

    [Fact]
    public void P1CardRisesIsPlayedFaceDownFlipsSlidesAwayAndReturns()
    {
        // p2 attacks; p1 plays Beats(Beats(card)), the card p2's card beats, so p1 loses this
        // exchange.
        Start("p2Atking", "thinkingAtkMove");
        Assert.True(WaitFor(() => main.p2Card1Selected, 2.1f));
        string card = Beats(Beats(main.p2Card1Name)) + "Card";
        Transform t = GameObject.Find(card).transform;
        Vector3 hand = t.position;
        Do("hover " + card);
        Do("wait 0.5");
        // Hovering for 0.5 s lifts the card more than 0.9 above its hand spot.
        Assert.True(t.position.y > hand.y + 0.9f);

        Do("click " + card);
        Do("wait 1");
        // Once played, the card lies face down at (0, -1.76, 1), turned 180 about y and z.
        Assert.Equal(new Vector3(0, 180, 180), t.rotation.eulerAngles);
        Assert.True(Near(new Vector3(0, -1.76f, 1), t.position));
        Assert.True(WaitFor(() => main.gameState == "reveal", 5));
        Do("wait 2");
        // At the reveal it flips face up and slides off below y -9.
        Assert.Equal(new Vector3(0, 0, 180), t.rotation.eulerAngles);
        Assert.True(t.position.y < -9);
        Assert.True(WaitFor(() => main.gameState == "reset", 1));
        Do("wait 0.1");
        // After the reset the card is back at its exact hand spot with its collider enabled again.
        Assert.Equal(hand, t.position);
        Assert.True(Get<BoxCollider2D>(card).enabled);
    }

    [Fact]
    public void FirstMoveDrawIsPlayedAgain()
    {
        Start();
        Do("click rockCard");
        Assert.True(WaitFor(() => main.p2Card1Selected, 2.1f));
        // Overwriting p1's card with p2's forces a draw, whatever was clicked.
        main.p1Card1Name = main.p2Card1Name;
        Assert.True(WaitFor(() => main.gameState == "reset", 7));
        Assert.True(WaitFor(() => main.gameState == "selectingCards", 1.1f));
        // A drawn first move is replayed: the phase stays playForStart, the opponent thinks again,
        // p1's pick is cleared and neither side loses health.
        Assert.Equal("playForStart", main.gamePhase);
        Assert.Equal("thinkingFirstMove", ai.moveState);
        Assert.False(main.p1Card1Selected);
        Assert.Equal(100, main.p1Health);
        Assert.Equal(100, main.p2Health);
    }

    /// <summary>
    /// Each row gives the turn, p1's result, the phase that follows, the sound heard and both
    /// healths. A win on attack leads to p1's combo with no damage yet; a draw costs the defender
    /// 10; a lose is guarded and the turn passes.
    /// </summary>
    [Theory]
    [InlineData("p1Atking", "thinkingDefMove", "win", "p1Combo", "hitSound", 100, 100)]
    [InlineData("p1Atking", "thinkingDefMove", "draw", "p2Atking", "drawSound", 100, 90)]
    [InlineData("p1Atking", "thinkingDefMove", "lose", "p2Atking", "guardSound", 100, 100)]
    [InlineData("p2Atking", "thinkingAtkMove", "lose", "p2Combo", "hitSound", 100, 100)]
    [InlineData("p2Atking", "thinkingAtkMove", "draw", "p1Atking", "drawSound", 90, 100)]
    [InlineData("p2Atking", "thinkingAtkMove", "win", "p1Atking", "guardSound", 100, 100)]
    public void AttackStunsHitsOrIsGuardedOncePerReveal(string phase, string aiState, string result, string next, string sound, int p1Health, int p2Health)
    {
        Start(phase, aiState);
        Answer(result);
        Assert.True(WaitFor(() => main.gamePhase != phase, 9));
        Assert.Equal(next, main.gamePhase);
        Assert.Contains("sound: " + sound, output.ToString());
        Assert.Equal(p1Health, main.p1Health);
        Assert.Equal(p2Health, main.p2Health);
    }

    /// <summary>
    /// Each row gives the winner of the three combo slots. p1 winning 3 slots takes p2 from 100 to
    /// 60, 2 to 80 and 1 to 90; losing all three is a full counter that hands the combo to the
    /// other side, while winning none without losing all three only passes the turn.
    /// </summary>
    [Theory]
    [InlineData("p1Combo", "p1", "p1", "p1", 100, 60, "p2Atking", "critzzz famm")]
    [InlineData("p1Combo", "p1", "draw", "p1", 100, 80, "p2Atking", "jheeze! 2 hits landed...")]
    [InlineData("p1Combo", "draw", "p2", "p1", 100, 90, "p2Atking", "meh..1 hit landed...")]
    [InlineData("p1Combo", "p2", "p2", "p2", 100, 100, "p2Combo", "fuuullll counter!!!!!")]
    [InlineData("p1Combo", "p2", "draw", "draw", 100, 100, "p2Atking", "no combo! dead!")]
    [InlineData("p2Combo", "p2", "p2", "p2", 60, 100, "p1Atking", "P2! critzzz famm")]
    [InlineData("p2Combo", "p2", "p2", "p1", 80, 100, "p1Atking", "P2! 2 hits, gang gang")]
    [InlineData("p2Combo", "draw", "draw", "p2", 90, 100, "p1Atking", "P2! 1 hits, whatever...")]
    [InlineData("p2Combo", "p1", "p1", "p1", 100, 100, "p1Combo", "P2! fuuullll Counter!!!")]
    [InlineData("p2Combo", "p1", "p1", "draw", 100, 100, "p1Atking", "P2! no combo! dead!")]
    public void ComboScoresByWinsOrFlipsOnAFullCounter(string phase, string w1, string w2, string w3, int p1Health, int p2Health, string next, string text)
    {
        Start(phase);
        // Jumping straight to showCombo with returnCardsTime at 0 lets the score land within the
        // 1.1 s wait.
        main.gameState = "showCombo";
        main.returnCardsTime = 0;
        main.winnerCombo1 = w1;
        main.winnerCombo2 = w2;
        main.winnerCombo3 = w3;
        Do("wait 1.1");
        Assert.Equal(p1Health, main.p1Health);
        Assert.Equal(p2Health, main.p2Health);
        Assert.Equal(next, main.gamePhase);
        Assert.Equal(text, Get<Text>("gameText").text);
    }

    [Theory]
    [InlineData(100, 0, "win")]
    [InlineData(0, -5, "lose")]
    public void DuelEndsAtZeroHealthOrBelow(int p1Health, int p2Health, string result)
    {
        Start();
        main.p1Health = p1Health;
        main.p2Health = p2Health;
        Do("wait 0.1");
        Assert.Equal(result, main.winLoseState);
    }

    [Fact]
    public void OpponentThinksPicksAndPutsItsCardsBackInThreeSlots()
    {
        Start();
        Do("wait 3");
        // Three seconds after loading the opponent still has not chosen; it answers only after p1
        // has played.
        Assert.False(main.p2Card1Selected);
        Do("click paperCard");
        Assert.True(WaitFor(() => main.p2Card1Selected, 2.1f));
        GameObject picked = P2Card(main.p2Card1Name + "Card");
        Assert.True(picked.GetComponent<p2CardScript>().isSelected);
        Do("wait 0.5");
        // The chosen p2 card moves down from y 4.61 to below 4 within 0.5 s.
        Assert.True(picked.transform.position.y < 4);

        for (int round = 0; round < 15; round++)
        {
            // p2's health is refilled each round so the duel lasts all 15 rounds.
            main.p2Health = 100;
            Assert.True(PlayUntil(() => main.gameState == "reset", 120));
            Do("wait 0.9");
            float[] slots = new[] { "rockCard", "paperCard", "sciCard" }.Select(name => P2Card(name).transform.position.x).OrderBy(x => x).ToArray();
            // After each reset, p2's three cards fill the three slots exactly, in any order, since
            // the x values are sorted before comparing.
            Assert.Equal(new[] { -1.99f, 0f, 2.003f }, slots);
            Assert.True(PlayUntil(() => main.gameState != "reset", 1));
        }
    }

    [Fact]
    public void OpponentNeverRepeatsACardWithinACombo()
    {
        Start();
        for (int combo = 0; combo < 30; combo++)
        {
            // Each pass forces a fresh p2 combo, 30 in all, and checks that its three cards are
            // all different.
            main.gamePhase = "p2Combo";
            main.gameState = "selectingCombo";
            ai.moveState = "thinking1stCombo";
            Assert.True(PlayUntil(() => main.p2Card3Selected, 120));
            Assert.Equal(3, new[] { main.p2Card1Name, main.p2Card2Name, main.p2Card3Name }.Distinct().Count());
            Assert.True(PlayUntil(() => main.gamePhase != "p2Combo", 15));
        }
    }

    [Fact]
    public void HitShowsItsTextShakesTheCameraAndMarksTheCard()
    {
        Start("p1Atking", "thinkingDefMove");
        Transform cam = GameObject.Find("Main Camera").transform;
        Vector3 rest = cam.position;
        Answer("draw");
        // A draw on p1's attack costs p2 10, so the dmg10 effect is cloned into the scene.
        Assert.True(WaitFor(() => GameObject.Find("dmg10(Clone)") != null, 5));
        Assert.Contains("sound: drawSound", output.ToString());
        Transform text = GameObject.Find("dmg10(Clone)").transform;
        Assert.True(Near(new Vector3(0, 7.560665f, -1.69f), text.position));
        float shaken = 0;
        for (int frame = 0; frame < 10; frame++)
        {
            Engine.Frame();
            // The largest x plus y distance from the rest spot over 10 frames shows whether the
            // camera shook.
            shaken = System.Math.Max(shaken, System.Math.Abs(cam.position.x - rest.x) + System.Math.Abs(cam.position.y - rest.y));
        }
        Assert.True(shaken > 0);
        Assert.NotNull(GameObject.Find("losePS(Clone)"));

        Do("wait 0.5");
        // Half a second later the shake is over and the camera is exactly back at rest.
        Assert.Equal(rest, cam.position);
        // Within that half second the damage text has fallen, turned about z and faded below 0.9
        // alpha.
        Assert.True(text.position.y < 7);
        Assert.NotEqual(0f, text.eulerAngles.z);
        Assert.True(text.GetComponent<SpriteRenderer>().color.a < 0.9f);
        Do("wait 3");
        // The text is gone within three more seconds.
        Assert.Null(GameObject.Find("dmg10(Clone)"));
    }

    [Fact]
    public void TableShowsTurnBannerCameraAndBothDecks()
    {
        // PlayerPrefs is kept in a file, so these values are written before loading and carry over
        // to later runs.
        PlayerPrefs.SetInt("level", 2);
        PlayerPrefs.SetString("p1Deck", "grey");
        Start();
        Transform arrow = GameObject.Find("arrow").transform;
        // In the first move the turn arrow is fully transparent.
        Assert.Equal(Color.clear, arrow.GetComponent<SpriteRenderer>().color);
        main.gamePhase = "p2Atking";
        Engine.Frame();
        // On p2's attack the arrow points to -90 about z at 0.2 alpha, and to 90 on p1's.
        Assert.Equal(new Vector3(0, 0, -90), arrow.eulerAngles);
        Assert.Equal(0.2f, arrow.GetComponent<SpriteRenderer>().color.a);
        main.gamePhase = "p1Atking";
        Engine.Frame();
        Assert.Equal(new Vector3(0, 0, 90), arrow.eulerAngles);

        phaseTextScript banner = Get<phaseTextScript>("phaseText");
        Do("wait 3.5");
        // The turn banner is on its way out after 3.5 s and back at rest at (-10, 0, -5) two
        // seconds later.
        Assert.Equal("moveOut", banner.textState);
        Assert.True(banner.transform.position.x > -0.5f);
        Do("wait 2");
        Assert.Equal("idle", banner.textState);
        Assert.Equal(new Vector3(-10, 0, -5), banner.transform.position);

        GameObject.Find("player").transform.position = new Vector3(4, 1, 0);
        Do("wait 3");
        // The camera follows the player to (4, 1) and keeps z at -10.
        Assert.True(Near(new Vector3(4, 1, -10), GameObject.Find("Main Camera").transform.position));
        // At level 2 the opponent's deck is wood; both deck displays show the placeholder sprite
        // named after that deck's field.
        Assert.Equal("wood", Get<loadGameScript>("loadGame").p2Deck);
        Assert.Equal("greyDeck", Get<SpriteRenderer>("p1DeckDisplay").sprite.name);
        Assert.Equal("woodDeck", Get<SpriteRenderer>("p2DeckDisplay").sprite.name);
    }

    [Fact]
    public void WinRaisesTheLevelAndLossKeepsItOnTheWayBack()
    {
        PlayerPrefs.SetInt("level", 3);
        Start();
        Do("click loseToMainMenu");
        Assert.Equal("Menu", SceneManager.sceneName);
        // Losing leaves the saved level at 3.
        Assert.Equal(3, PlayerPrefs.GetInt("level"));

        Start();
        Do("click winToMainMenu");
        // The Menu is built at the end of the frame that loads it, so one more frame runs its
        // scripts' Awake and Start before the level is read.
        Engine.Frame();
        Assert.Equal("Menu", SceneManager.sceneName);
        Assert.Equal(4, Get<loadDataScript>("loadData").level);
    }
}
