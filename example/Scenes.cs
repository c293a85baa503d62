/*
 * Builds the Menu and Game scenes in code: each registered builder makes the objects the scripts
 * look up by name, attaches their components, and fills the fields the scripts expect to be set.
 * Every object goes through Make, which places it and gives each public Sprite field of its
 * scripts a placeholder. Effect templates are taken out of the scene as prefabs, and two helpers
 * add the card sounds and the black cover that both scenes use. A builder runs only when a frame
 * ends with that scene pending, so everything set here is in place before any script's Awake or
 * Start.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The Menu and Game scenes, laid out as the editor would: the objects the scripts look up by name,
/// their components, and the fields the inspector sets.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // These names are the ones LoadScene is called with; registering a name again replaces its
        // builder.
        SceneManager.Register("Menu", Menu);
        SceneManager.Register("Game", Game);
    }

    // Makes an object at a spot; every Sprite field of its scripts gets a blank placeholder named
    // after the field.
    static GameObject Make(string name, float x, float y, params Type[] components)
    {
        // The constructor already adds the object to the loaded scene.
        GameObject obj = new GameObject(name, components);
        obj.transform.position = new Vector3(x, y, 0);
        foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour>())
        {
            foreach (FieldInfo field in script.GetType().GetFields())
            {
                // Sprites are filled in before any script starts, so a script that copies one onto
                // a renderer leaves that field's name on it for the host or tests to read.
                if (field.FieldType == typeof(Sprite)) field.SetValue(script, new Sprite { name = field.Name });
            }
        }
        return obj;
    }

    static void Menu()
    {
        // Make always puts z at 0, so the camera's spot is set again to move it to z -10.
        Make("Main Camera", -20, 0).transform.position = new Vector3(-20, 0, -10);
        Make("menu", 0, 0, typeof(mainMenuScript));
        Make("loadData", 0, 0, typeof(loadDataScript));
        CardSounds();
        BlackScreen();
        string[] buttons = { "startButton", "playButton", "cardsButton", "moreButton", "audioButton", "creditsButton", "backMainButton", "backMoreButton", "cardsMenuBack", "cardsMenuNext" };
        // All ten buttons get the same script and a collider, so each can be pointed at and
        // clicked.
        foreach (string button in buttons) Make(button, 0, 0, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(menuButtonScript));
        string[] decks = { "doodle", "standard", "grey", "wood", "KOG", "beast", "leaf", "stoner" };
        // Deck cards stand in a row at y 2, three units apart from x 17: doodle at 17, stoner at
        // 17 + 3 × 7 = 38.
        for (int i = 0; i < decks.Length; i++) Make(decks[i], 17 + 3 * i, 2, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(menuCardScript));
        Make("selectedCardText", 0, 0);
        Make("menuCard", 0, 0, typeof(SpriteRenderer), typeof(mainMenuCardScript));
        // The four audio toggles share one script and start at (-20, -20).
        foreach (string toggle in new[] { "musicOn", "musicOff", "sfxOn", "sfxOff" }) Make(toggle, -20, -20, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(audioSettingsScript));
        // The music source starts silent.
        Make("music", 0, 0, typeof(AudioSource), typeof(musicScript)).GetComponent<AudioSource>().volume = 0;
        Make("hacks1", 20, -20, typeof(BoxCollider2D), typeof(hacksScript));
        Make("hacks2", 20, -20, typeof(BoxCollider2D), typeof(hacksScript));
        Make("angry1", 20, -20, typeof(SpriteRenderer));
        Make("angry2", 20, -20, typeof(SpriteRenderer));
    }

    static void Game()
    {
        GameObject[] texts = new GameObject[5];
        string[] textNames = { "gameText", "p1HPText", "p2HPText", "p1PhaseText", "p2PhaseText" };
        for (int i = 0; i < texts.Length; i++) texts[i] = Make(textNames[i], 0, 0, typeof(Text));
        GameObject[] effects = new GameObject[5];
        string[] effectNames = { "dmg10", "dmg20", "dmg40", "stunned", "guard" };
        // Each effect is taken out of the scene at once, so its scripts never start and it only
        // serves as a template for Instantiate.
        for (int i = 0; i < effects.Length; i++) effects[i] = Engine.Prefab(Make(effectNames[i], 0, -5.5f, typeof(SpriteRenderer), typeof(Rigidbody2D), typeof(hudTextScript)));
        // The lose effect template has no components besides its transform.
        GameObject losePS = Engine.Prefab(Make("losePS", 0, 0));

        // These assignments take the place of the inspector links; they are all set before
        // mainScript's first frame.
        mainScript main = Make("main", 0, 0, typeof(mainScript)).GetComponent<mainScript>();
        main.dmg10 = effects[0];
        main.dmg20 = effects[1];
        main.dmg40 = effects[2];
        main.stunned = effects[3];
        main.guard = effects[4];
        main.gameText = texts[0].GetComponent<Text>();
        main.p1HPText = texts[1].GetComponent<Text>();
        main.p2HPText = texts[2].GetComponent<Text>();
        main.p1PhaseText = texts[3].GetComponent<Text>();
        main.p2PhaseText = texts[4].GetComponent<Text>();

        // The Game camera carries the shake along with its own script, at z -10.
        Make("Main Camera", 0, 0, typeof(ScoreShake), typeof(cameraScript)).transform.position = new Vector3(0, 0, -10);
        Make("player", 0, 0);
        Make("hitSound", 0, 0, typeof(AudioSource), typeof(sfxScript));
        // The tag is set before any frame runs, so the sound scripts see it from Awake on.
        Make("drawSound", 0, 0, typeof(AudioSource), typeof(sfxScript)).tag = "midVol";
        Make("guardSound", 0, 0, typeof(AudioSource), typeof(sfxScript)).tag = "midVol";
        // The card sound player made here is handed to each of p1's cards below.
        GameObject sounds = CardSounds();
        BlackScreen();

        // Each card name is used twice, for p1 at y -4.5 and for p2 at y 4.61 in the same x slot;
        // p1's is made first, so a lookup by name alone finds p1's card.
        string[] cards = { "rockCard", "paperCard", "sciCard" };
        float[] slots = { -1.99f, 0f, 2.003f };
        GameObject[] p2Cards = new GameObject[3];
        for (int i = 0; i < cards.Length; i++)
        {
            p1CardScript p1Card = Make(cards[i], slots[i], -4.5f, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(p1CardScript)).GetComponent<p1CardScript>();
            p1Card.p1Sounds = sounds;
            p1Card.losePS = losePS;
            p2Cards[i] = Make(cards[i], slots[i], 4.61f, typeof(SpriteRenderer), typeof(p2CardScript));
            p2Cards[i].GetComponent<p2CardScript>().losePS = losePS;
        }
        // The opponent gets p2's cards in rock, paper, sci order.
        aiScript ai = Make("enemy", 0, 0, typeof(aiScript)).GetComponent<aiScript>();
        ai.rockCard = p2Cards[0];
        ai.paperCard = p2Cards[1];
        ai.sciCard = p2Cards[2];

        Make("arrow", 0, 0, typeof(SpriteRenderer), typeof(HUDArrowScript));
        Make("phaseText", -10, 0, typeof(phaseTextScript));
        Make("loadGame", 0, 0, typeof(loadGameScript));
        Make("p1DeckDisplay", -5, -4.5f, typeof(SpriteRenderer), typeof(selectDeckScript));
        Make("p2DeckDisplay", -5, 4.61f, typeof(SpriteRenderer), typeof(p2SelectDeckScript));
        // Both return buttons have colliders so they can be clicked.
        Make("winToMainMenu", 0, 0, typeof(BoxCollider2D), typeof(backToMainMenuScript));
        Make("loseToMainMenu", 0, 0, typeof(BoxCollider2D), typeof(backToMainMenuScript));
    }

    // The card-lay sound player and its four sources.
    static GameObject CardSounds()
    {
        GameObject sounds = Make("p1CardSounds", 0, 0, typeof(p1SoundsScript));
        // The sound player's state starts as idle before its Start runs.
        sounds.GetComponent<p1SoundsScript>().currentState = "idle";
        // Four card sound sources, p1CS1 to p1CS4, all tagged lowVol.
        for (int i = 1; i <= 4; i++) Make("p1CS" + i, 0, 0, typeof(AudioSource), typeof(sfxScript)).tag = "lowVol";
        return sounds;
    }

    // The black cover that fades out on load, and a child that keeps its tint.
    static void BlackScreen()
    {
        GameObject black = Make("blackScreen", 0, 0, typeof(SpriteRenderer), typeof(blackScreenMenuScript));
        // The cover starts opaque black, with alpha 1.
        black.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0);
        // The child is parented after Make returns; in this engine the parent link does not move
        // it.
        Make("blackScreenText", 0, 0, typeof(SpriteRenderer), typeof(copyParentSpriteScript)).transform.parent = black.transform;
    }
}
