/*
 * Exercises the menu, loading, scene-button, settings, sound, exit, coin and score components.
 * Each test starts with World.New, builds its objects and wires their fields by hand, then steps
 * time with Host.Frame and Host.Run. It then checks positions, particle clones, saved values and
 * log entries. Timed events are bracketed by two Run calls, one just short of the expected moment
 * and one just past it, so the delay is pinned without depending on an exact frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MainMenuBringsButtonsBackAndPlayLoadsSceneOne()
    {
        World.New();
        var title = World.Sprite("title");
        // The title starts at zero scale so the later range check can show it is still growing in,
        // not already at full size.
        title.transform.localScale = Vector3.zero;
        // These are the buttons' home positions; the menu is expected to push each away on the
        // first frame and bring it back later.
        var buttons = new[] { World.Sprite("b0", -2, -2), World.Sprite("b1", 0, -2), World.Sprite("b2", 2, -2) };
        var menu = World.Add<Main_Manue>(new GameObject("menu"));
        menu.title_name = title;
        menu.Arrays = buttons;
        menu.tempObjectUse = World.Prefab("marker");
        // One prefab fills all four particle slots so a single clone count covers every burst the
        // menu makes.
        menu.Particles1 = menu.Particles2 = menu.Particles3 = menu.Particles4 = World.Prefab("particles");
        // The tk2dButton on the first button sends PlayGame to the menu object on press, which is
        // how OnMouseDown later reaches the menu.
        var play = World.Add<tk2dButton>(buttons[0]);
        play.targetObject = menu.gameObject;
        play.ActionDown = "PlayGame";

        Host.Frame();
        // Each button is pushed 20 units off its home along its own axis: b0 from (-2,-2) up to
        // (-2,18), b1 left to (-20,-2), b2 right to (22,-2).
        Is.At(buttons[0], -2, 18);
        Is.At(buttons[1], -20, -2);
        Is.At(buttons[2], 22, -2);
        // At 3.4 s the title scale must lie between 0.9 and 0.999, so it is still growing; 0.2 s
        // later a JallyEffect is expected on it.
        Host.Run(3.4f);
        Assert.InRange(title.transform.localScale.x, 0.9f, 0.999f);
        Host.Run(0.2f);
        Assert.NotNull(title.GetComponent<JallyEffect>());
        // After ten more seconds every button is back home, and five particle clones exist, drawn
        // at sorting order 100.
        Host.Run(10f);
        Is.At(buttons[0], -2, -2);
        Is.At(buttons[1], 0, -2);
        Is.At(buttons[2], 2, -2);
        Assert.Equal(5, World.Clones("particles"));
        Assert.Equal(100, GameObject.Find("particles(Clone)").GetComponent<SpriteRenderer>().sortingOrder);

        // MoreGame and RateGame each open a store page, so two such entries are expected in the
        // log.
        menu.gameObject.SendMessage("MoreGame");
        menu.gameObject.SendMessage("RateGame");
        Assert.Equal(2, Host.Log.FindAll(l => l.StartsWith("open https://apps.example/")).Count);
        // Pressing play adds a sixth particle clone; level 1 loads only between 1.9 and 2.1 s
        // later, after which the menu object is gone.
        buttons[0].SendMessage("OnMouseDown");
        Assert.Equal(6, World.Clones("particles"));
        Host.Run(1.9f);
        Assert.Equal(0, Application.loadedLevel);
        Host.Run(0.2f);
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(menu == null);
    }

    [Fact]
    public void LoadingScreenLoadsTheStoredSceneAfterFourSeconds()
    {
        World.New();
        // The loading screen reads its target scene from GameManager, so the value is set before
        // the component exists.
        GameManager.Instance.load_scene_number = 5;
        World.Add<Loading_Scene>(new GameObject("loading"));
        // Scene 5 must not be loaded at 3.9 s but must be by 4.1 s.
        Host.Run(3.9f);
        Assert.Equal(0, Application.loadedLevel);
        Host.Run(0.2f);
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void SceneButtonAimsItsTk2dButtonAtItselfAndLoadsAfterTheDelay()
    {
        World.New();
        var next = World.Add<NextBack_Buttons>(World.Sprite("next"));
        next.sceneNumber = 3;
        next.press_Delay = 1f;
        next.Particles = World.Prefab("burst");
        var store = World.Add<NextBack_Buttons2>(World.Sprite("store"));
        // After one frame NextBack_Buttons is expected to have pointed its tk2dButton's ActionDown
        // at Press_Button.
        Host.Frame();
        Assert.Equal("Press_Button", next.GetComponent<tk2dButton>().ActionDown);
        // NextBack_Buttons2 opens a link built from its sceneNumber instead of loading a scene.
        store.gameObject.SendMessage("OnMouseDown");
        Assert.Contains("open " + store.sceneNumber, Host.Log);

        // A press spawns one burst; with press_Delay at 1 s, scene 3 loads between 0.9 and 1.1 s
        // later.
        next.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(1, World.Clones("burst"));
        Host.Run(0.9f);
        Assert.Equal(0, Application.loadedLevel);
        Host.Run(0.2f);
        Assert.Equal(3, Application.loadedLevel);
        // Reload is expected to load the current level again, which is now 3.
        World.Add<tk2dDemoReloadController>(new GameObject("reload")).gameObject.SendMessage("Reload");
        Assert.Equal("load scene 3", Host.Log[Host.Log.Count - 1]);
    }

    [Fact]
    public void SettingsShowTheirChildrenAndHideThemOnTheNextPress()
    {
        World.New();
        var setting = World.Add<Setting>(World.Sprite("settings"));
        var panel = World.Child(setting.gameObject, "panel");
        panel.SetActive(false);
        Host.Frame();

        // The first press shows the hidden child panel and hides the banner ad; the second press
        // hides the panel again.
        setting.gameObject.SendMessage("OnMouseDown");
        Assert.True(panel.activeSelf);
        Assert.Contains("ad: banner hidden", Host.Log);
        setting.gameObject.SendMessage("OnMouseDown");
        Assert.False(panel.activeSelf);
        // Open_Url logs a link built from sceneNumber, and Home_Button loads scene 0.
        setting.Open_Url();
        Assert.Contains("open " + setting.sceneNumber, Host.Log);
        setting.Home_Button();
        Assert.Equal("load scene 0", Host.Log[Host.Log.Count - 1]);
    }

    [Fact]
    public void SoundSwitchFollowsGameManagerAndFlipsBackAndForth()
    {
        World.New();
        // Volume starts off, so the first frame must show the off sprite.
        GameManager.Instance.volume = false;
        var mute = World.Add<MuteSounds>(World.Sprite("sound"));
        var sprite = mute.GetComponent<SpriteRenderer>();
        Host.Frame();
        Assert.Equal("off", sprite.sprite.name);

        // Each SoundMute flips GameManager.volume, sets AudioListener.volume to 1 or 0 to match,
        // and swaps the sprite.
        mute.gameObject.SendMessage("SoundMute");
        Assert.True(GameManager.Instance.volume);
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal("on", sprite.sprite.name);
        mute.gameObject.SendMessage("SoundMute");
        Assert.False(GameManager.Instance.volume);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("off", sprite.sprite.name);
    }

    [Fact]
    public void ExitPopUpOpensClosesAndQuits()
    {
        World.New();
        var exit = World.Add<ExitApplicatoin>(new GameObject("exit"));
        exit.Exit_Pop_up = World.Sprite("popup");
        exit.Exit_Pop_up.transform.localScale = Vector3.zero;
        Host.Frame();

        // ApplicationQuit grows the pop-up to scale 1 within about a second and ApplicationQuit2
        // shrinks it to 0; neither quits, only ApplicationQuit1 logs quit.
        exit.gameObject.SendMessage("ApplicationQuit");
        Host.Run(1.1f);
        Is.Near(1f, exit.Exit_Pop_up.transform.localScale.x);
        exit.gameObject.SendMessage("ApplicationQuit2");
        Host.Run(1.1f);
        Is.Near(0f, exit.Exit_Pop_up.transform.localScale.x);
        Assert.DoesNotContain("quit", Host.Log);
        exit.gameObject.SendMessage("ApplicationQuit1");
        Assert.Contains("quit", Host.Log);
    }

    [Fact]
    public void CoinFliesToItsPlaceSavesTheScoreAndGoes()
    {
        World.New();
        // The coin_position object at (3,4) is the coin's destination.
        World.Sprite("coin_position", 3, 4);
        var coin = World.Add<Coins_Script>(World.Sprite("coin"));
        coin.particles1 = World.Prefab("shine");
        coin.coin_sounds = World.Add<AudioSource>(new GameObject("ding"));
        // The first frame already counts the coin in GameManager and spawns one shine.
        Host.Frame();
        Assert.Equal(1, GameManager.Instance.coin_score);
        Assert.Equal(1, World.Clones("shine"));
        // The saved coin value is written only on arrival, between 0.9 and 1.0 s, when the ding
        // plays; one second later the coin is destroyed.
        Host.Run(0.9f);
        Assert.Equal(0, PlayerPrefs.GetInt("coin"));
        Host.Run(0.1f);
        Is.At(coin.gameObject, 3, 4);
        Assert.True(coin.coin_sounds.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("coin"));
        Host.Run(1f);
        Assert.True(coin == null);

        // Coins_Script1 does not fly to coin_position; it is gone by 1.05 s and has raised the
        // saved count from 1 to 2.
        var plain = World.Add<Coins_Script1>(World.Sprite("coin1"));
        Host.Run(1.05f);
        Assert.True(plain == null);
        Assert.Equal(2, PlayerPrefs.GetInt("coin"));
    }

    [Fact]
    public void ScoreIsShownOnlyOnceAboveZero()
    {
        World.New();
        var score = World.Add<tk2dTextMesh>(new GameObject("score"));
        World.Add<ShowScore>(score.gameObject);
        Host.Frame();
        // With coin_score at 0 nothing is written; once it is 4 the text shows it.
        Assert.Equal("", score.text);
        GameManager.Instance.coin_score = 4;
        Host.Frame();
        Assert.Equal("4", score.text);
    }

    [Fact]
    public void SavedScoreIsShownFromTheStart()
    {
        World.New();
        // ShowScore1 copies the saved value into GameManager and into the text on its first frame.
        PlayerPrefs.SetInt("coin", 7);
        var score = World.Add<tk2dTextMesh>(new GameObject("score"));
        World.Add<ShowScore1>(score.gameObject);
        Host.Frame();
        Assert.Equal(7, GameManager.Instance.coin_score);
        Assert.Equal("7", score.text);
    }
}
