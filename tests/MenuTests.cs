/*
 * Drives the menu and game scenes end to end. Each test loads a scene through Play, sends text
 * commands such as click, hover and wait, then checks component fields, camera position, sprite
 * colours, PlayerPrefs and the printed sound log. Load runs two frames and clears the sound log,
 * but it leaves PlayerPrefs alone, so tests that depend on saved values set or delete them first.
 * The tests share engine state and run one at a time.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void ButtonsSlideTheCameraToEachScreenAndClick()
    {
        Load("Menu");
        mainMenuScript menu = Get<mainMenuScript>("menu");
        Transform cam = GameObject.Find("Main Camera").transform;
        SpriteRenderer start = Get<SpriteRenderer>("startButton");
        Assert.Equal(0.2f, start.color.a);
        Do("hover startButton");
        Assert.Equal(1f, start.color.a);

        (string button, string state, float x, float y)[] steps =
        {
            ("startButton", "main", 0, 0), ("cardsButton", "cards", 20, 0), ("backMainButton", "main", 0, 0),
            ("moreButton", "more", 0, -20), ("audioButton", "audio", -20, -20), ("backMoreButton", "more", 0, -20),
            ("creditsButton", "credits", 20, -20),
        };
        foreach (var step in steps)
        {
            Do("click " + step.button);
            // Two seconds lets the camera finish its slide, because Near accepts only a summed x,
            // y and z error under 0.02.
            Do("wait 2");
            Assert.Equal(step.state, menu.menuState);
            Assert.True(Near(new Vector3(step.x, step.y, -10), cam.position), step.button);
        }
        // By the end of the walk the start button has lost its hover tint again.
        Assert.Equal(0.2f, start.color.a);
        // Load cleared the log, so each of the seven clicks must print exactly one p1CS1 to p1CS4
        // sound.
        Assert.Equal(steps.Length, Regex.Matches(output.ToString(), "sound: p1CS[1-4]").Count);
    }

    [Fact]
    public void CardPagesMoveAndResetOnBack()
    {
        Load("Menu");
        mainMenuScript menu = Get<mainMenuScript>("menu");
        Transform cam = GameObject.Find("Main Camera").transform;
        Do("click cardsButton");
        Do("click cardsMenuNext");
        Do("wait 2");
        Assert.Equal(1, menu.cardPage);
        // One Next press moves from page 0 to page 1, and the camera from x 20 to x 26.59.
        Assert.True(Near(new Vector3(26.59f, 0, -10), cam.position));
        Do("click cardsMenuBack");
        Do("wait 2");
        Assert.True(Near(new Vector3(20, 0, -10), cam.position));

        // This step does not wait: leaving for the main menu mid-page has to reset cardPage to 0
        // straight away.
        Do("click cardsMenuNext");
        Do("click backMainButton");
        Assert.Equal(0, menu.cardPage);
        Assert.Equal("main", menu.menuState);
    }

    [Fact]
    public void UnlockedDeckIsChosenAndLockedOneIgnored()
    {
        // At level 2 a saved deck of "OG" puts the marker on the standard card. The grey deck
        // shows white as unlocked and wood shows black as locked.
        PlayerPrefs.SetInt("level", 2);
        PlayerPrefs.SetString("p1Deck", "OG");
        Load("Menu");
        Transform marker = GameObject.Find("selectedCardText").transform;
        Assert.Equal(GameObject.Find("standard").transform.position, marker.position);
        Assert.Equal(new Color(1, 1, 1), Get<SpriteRenderer>("grey").color);
        Assert.Equal(new Color(0, 0, 0), Get<SpriteRenderer>("wood").color);

        Do("click grey");
        Assert.Equal("grey", PlayerPrefs.GetString("p1Deck"));
        Assert.Equal(GameObject.Find("grey").transform.position, marker.position);
        Assert.Equal("greyDeck", Get<SpriteRenderer>("menuCard").sprite.name);

        // Clicking a locked deck changes neither PlayerPrefs, loadData nor the marker.
        Do("click wood");
        Assert.Equal("grey", PlayerPrefs.GetString("p1Deck"));
        Assert.Equal("grey", Get<loadDataScript>("loadData").p1DeckSelected);
        Assert.Equal(GameObject.Find("grey").transform.position, marker.position);
    }

    [Fact]
    public void AudioTogglesSaveTintAndSilence()
    {
        PlayerPrefs.SetString("music", "on");
        PlayerPrefs.SetString("sfx", "on");
        Load("Menu");
        Do("click musicOff");
        Do("click sfxOff");
        Assert.Equal("off", PlayerPrefs.GetString("music"));
        Assert.Equal("off", PlayerPrefs.GetString("sfx"));
        Assert.Equal(1f, Get<SpriteRenderer>("musicOff").color.a);
        Assert.Equal(0.2f, Get<SpriteRenderer>("musicOn").color.a);
        Assert.Equal(0.2f, Get<SpriteRenderer>("sfxOn").color.a);
        // Turning a toggle off drops music and effect volumes to 0 at once.
        Assert.Equal(0f, Get<AudioSource>("music").volume);
        Assert.Equal(0f, Get<AudioSource>("p1CS1").volume);

        Do("click musicOn");
        Do("click sfxOn");
        // Music fades back in, so the test waits before checking that it has reached 0.4. Effects
        // return to 0.2 right away.
        Do("wait 2");
        Assert.Equal("on", PlayerPrefs.GetString("music"));
        Assert.Equal(1f, Get<SpriteRenderer>("sfxOn").color.a);
        Assert.Equal(0.2f, Get<SpriteRenderer>("musicOff").color.a);
        Assert.True(Get<AudioSource>("music").volume >= 0.4f);
        Assert.Equal(0.2f, Get<AudioSource>("p1CS1").volume);
    }

    [Fact]
    public void MusicFadesUpToItsCapAndSoundsFollowTheirTags()
    {
        PlayerPrefs.SetString("music", "on");
        PlayerPrefs.SetString("sfx", "on");
        Load("Menu");
        AudioSource music = Get<AudioSource>("music");
        Do("wait 0.5");
        Assert.InRange(music.volume, 0.1f, 0.3f);
        Do("wait 3");
        // After the fade the volume sits at the 0.4 cap, with up to 0.5/60 (about 0.0083) allowed
        // above it.
        Assert.InRange(music.volume, 0.4f, 0.4f + 0.5f / 60);

        Load("Game");
        // In the game scene, volumes differ per sound: 1 for hit, 0.3 for draw and 0.2 for the
        // p1CS sounds.
        Assert.Equal(1f, Get<AudioSource>("hitSound").volume);
        Assert.Equal(0.3f, Get<AudioSource>("drawSound").volume);
        Assert.Equal(0.2f, Get<AudioSource>("p1CS4").volume);
    }

    [Fact]
    public void HiddenUnlockTakesBothLayersAndKeepsTheFirstAcrossALoad()
    {
        PlayerPrefs.DeleteAll();
        Load("Menu");
        SpriteRenderer angry1 = Get<SpriteRenderer>("angry1");
        for (int i = 0; i < 5; i++) Do("click hacks2");
        for (int i = 0; i < 4; i++) Do("click hacks1");
        // Four hacks1 clicks are not enough. The fifth dims angry1 and saves a count of 5.
        Assert.Equal(1f, angry1.color.a);
        Do("click hacks1");
        Assert.Equal(0.4f, angry1.color.a);
        Assert.Equal(5, PlayerPrefs.GetInt("hacks1"));
        for (int i = 0; i < 5; i++) Do("click hacks2");
        Assert.Equal(0.4f, Get<SpriteRenderer>("angry2").color.a);
        // The second layer raises the loaded level to 6.
        Assert.Equal(6, Get<loadDataScript>("loadData").level);

        Load("Menu");
        // Level 6 is not saved, so a reload reads 0. The saved hacks1 count means five hacks2
        // clicks alone unlock it again.
        Assert.Equal(0, Get<loadDataScript>("loadData").level);
        for (int i = 0; i < 5; i++) Do("click hacks2");
        Assert.Equal(0.4f, Get<SpriteRenderer>("angry2").color.a);
        Assert.Equal(6, Get<loadDataScript>("loadData").level);
        // The leaf only turns white after one more frame.
        Engine.Frame();
        Assert.Equal(new Color(1, 1, 1), Get<SpriteRenderer>("leaf").color);
    }

    [Fact]
    public void PlayFadesInThenLoadsTheGameWhichFadesOut()
    {
        Load("Menu");
        Do("wait 5");
        Do("click playButton");
        Assert.Equal("Game", Get<mainMenuScript>("menu").whatToLoad);
        Do("wait 1");
        SpriteRenderer black = Get<SpriteRenderer>("blackScreen");
        // One second after Play, the black screen is partly faded in, and its text shares the same
        // colour.
        Assert.InRange(black.color.a, 0.3f, 0.7f);
        Assert.Equal(black.color, Get<SpriteRenderer>("blackScreenText").color);
        Do("wait 1.2");
        Assert.Equal("Game", SceneManager.sceneName);

        Do("wait 1");
        black = Get<SpriteRenderer>("blackScreen");
        // After a second in the game scene, the black screen's alpha must be between 0.7 and 0.9.
        Assert.InRange(black.color.a, 0.7f, 0.9f);
        Assert.Equal(black.color, Get<SpriteRenderer>("blackScreenText").color);
    }

    [Fact]
    public void SavedLevelAndDeckAreReadWithDefaults()
    {
        PlayerPrefs.DeleteAll();
        Load("Menu");
        // With nothing saved, the level defaults to 0 and the deck to "doodle".
        Assert.Equal(0, Get<loadDataScript>("loadData").level);
        Assert.Equal("doodle", Get<loadDataScript>("loadData").p1DeckSelected);

        PlayerPrefs.SetInt("level", 4);
        PlayerPrefs.SetString("p1Deck", "KOG");
        Load("Menu");
        Assert.Equal(4, Get<loadDataScript>("loadData").level);
        Assert.Equal("KOG", Get<loadDataScript>("loadData").p1DeckSelected);
    }
}
