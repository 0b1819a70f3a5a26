/*
 * Runs the decorative and helper scripts for set stretches of game time and checks the poses,
 * colours, lifetimes and messages they produce. World builds the objects and sets the pointer, and
 * Host.Frame and Host.Run advance time. World.Logged counts entries in Host.Log, which also
 * records animator plays. Times given below are counted from the end of the first Host.Frame of
 * each test.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class EffectTests
{
    /// <summary>
    /// Each pulse swings between its start and target in about 0.5 s each way. At 0.51 s, down is
    /// 0.2 lower, left is 0.2 further right and play is at scale 1.06. At 1.01 s all are home, and
    /// at 1.51 s down is low again. The button reads 5 degrees after the first frame and 355, that
    /// is -5, at 0.23 s.
    /// </summary>
    [Fact]
    public void PulsesGoToTheirTargetAndBackForEver()
    {
        World.New();
        var arrow = World.Add<ArrowEffect>(World.Sprite("arrow")).gameObject;
        var down = World.Add<DownArrowEffect>(World.Sprite("down", 0, 1)).gameObject;
        var left = World.Add<LeftArrowEffect>(World.Sprite("left", 1, 0)).gameObject;
        var button = World.Add<ButtonEffect>(World.Sprite("button")).gameObject;
        var play = World.Add<PlayButtonTween>(World.Sprite("play")).gameObject;
        Host.Frame();
        Is.Near(5f, button.transform.eulerAngles.z);
        Host.Run(0.23f);
        Is.Near(0.98f, arrow.transform.localScale.x);
        Is.Near(355f, button.transform.eulerAngles.z);
        Host.Run(0.28f);
        Is.At(down, 0, 0.8f);
        Is.At(left, 1.2f, 0);
        Is.Near(1.06f, play.transform.localScale.x);
        Host.Run(0.5f);
        Is.At(down, 0, 1);
        Is.At(left, 1, 0);
        Is.Near(1f, play.transform.localScale.x);
        Host.Run(0.5f);
        Is.At(down, 0, 0.8f);
    }

    /// <summary>
    /// After 1 s, spin reads 315 and turn 345, that is -45 and -15 degrees. Rotation1 reaches its
    /// zRotation of 90 by 2.1 s and removes itself. By 3.1 s the jelly is at scale 0.85 by 1.2 and
    /// tilted by its RotateEffectZ of 10, from 30 to about 40, and the scaler lies between 1 and
    /// 1.2.
    /// </summary>
    [Fact]
    public void SpinsJelliesAndScalersMoveAsSet()
    {
        World.New();
        var spin = World.Add<RotateBy>(World.Sprite("spin")).gameObject;
        var turn = World.Add<Rotation>(World.Sprite("turn")).gameObject;
        var once = World.Add<Rotation1>(World.Sprite("once"));
        once.zRotation = 90f;
        var jelly = World.Add<JallyEffect>(World.Sprite("jelly"));
        jelly.RotateEffectZ = 10f;
        jelly.transform.eulerAngles = new Vector3(0f, 0f, 30f);
        var grow = World.Add<ScaleBtnEffect>(World.Sprite("grow")).gameObject;
        Host.Frame();
        Host.Run(1f);
        Is.Near(315f, spin.transform.eulerAngles.z);
        Is.Near(345f, turn.transform.eulerAngles.z);
        Host.Run(1.1f);
        Is.Near(90f, once.transform.eulerAngles.z);
        // The engine's equality is true for a destroyed component, so this checks that it removed
        // itself.
        Assert.True(once == null);
        Host.Run(1f);
        Is.Near(0.85f, jelly.transform.localScale.x);
        Is.Near(1.2f, jelly.transform.localScale.y);
        Assert.InRange(jelly.transform.eulerAngles.z, 39f, 41f);
        Assert.InRange(grow.transform.localScale.x, 1f, 1.2f);
    }

    /// <summary>
    /// On the first frame, Up spawns a dust copy at Particles_Position and the blinking star starts
    /// transparent. Within 55 more frames the star is fully opaque at least once and Scene2 has
    /// moved the girl to (0, 1), the last node of path girl1. One second later the drawer has risen
    /// from (0, -6) to Tools_Position (0, -2).
    /// </summary>
    [Fact]
    public void ComingOutBlinkingAndPathFollowing()
    {
        World.New();
        var up = World.Add<Up>(new GameObject("up"));
        up.coming_out_obj = World.Sprite("drawer", 0, -6);
        up.Tools_Position = World.Sprite("out", 0, -2).transform;
        up.Particles = World.Prefab("dust");
        up.Particles_Position = World.Sprite("dust here", 1, 1);
        var blink = World.Add<BlinkEffect>(World.Sprite("star")).GetComponent<SpriteRenderer>();
        var path = World.Add<iTweenPath>(new GameObject("path"));
        path.pathName = "girl1";
        path.nodes.AddRange(new[] { new Vector3(1, 0, 0), new Vector3(1, 1, 0), new Vector3(0, 1, 0) });
        var girl = World.Add<Scene2>(World.Sprite("girl")).gameObject;
        Host.Frame();
        Is.At(GameObject.Find("dust(Clone)"), 1, 1);
        Assert.Equal(0f, blink.color.a);
        bool shown = false;
        // Opacity is caught in any frame, so the check does not depend on where the blink is in
        // its cycle.
        for (int i = 0; i < 55; i++) { Host.Frame(); shown |= blink.color.a == 1f; }
        Assert.True(shown);
        Is.At(girl, 0, 1);
        Host.Run(1f);
        Is.At(up.coming_out_obj, 0, -2);
    }

    /// <summary>
    /// Counting from the origin, the route (0, 0), (2, 0), (2, 2) is 4 long. (2, 0.08) lies 2.08
    /// along it, which is 52 percent of the way after 0.52 s and 0.08 past the middle node.
    /// </summary>
    [Fact]
    public void PathHalfwayPassesTheMiddleNode()
    {
        World.New();
        var path = World.Add<iTweenPath>(new GameObject("path"));
        path.pathName = "girl1";
        path.nodes.AddRange(new[] { new Vector3(2, 0, 0), new Vector3(2, 2, 0) });
        var girl = World.Add<Scene2>(World.Sprite("girl")).gameObject;
        Host.Frame();
        Host.Run(0.52f);
        Is.At(girl, 2, 0.08f);
    }

    /// <summary>
    /// The 0.5 s germ is gone by 0.55 s while the 1 s object remains. That one is gone by 1.05 s
    /// while the DestoryByTime object, given no time, is still there. The DestoryByTime object is
    /// gone by 2.05 s.
    /// </summary>
    [Fact]
    public void TimersDestroyTheirObjects()
    {
        World.New();
        var twoSeconds = World.Add<DestoryByTime>(new GameObject("a"));
        var byTime = World.Add<DestroyObjectByTime>(new GameObject("b"));
        byTime.destory_object_by_time = 1f;
        var germ = World.Add<DestoryGermByTime>(new GameObject("c"));
        germ.destory_object_by_time = 0.5f;
        Host.Frame();
        Host.Run(0.55f);
        Assert.True(germ == null);
        Assert.True(byTime);
        Host.Run(0.5f);
        Assert.True(byTime == null);
        Assert.True(twoSeconds);
        Host.Run(1f);
        Assert.True(twoSeconds == null);
    }

    /// <summary>
    /// After Application.LoadLevel and one frame, ordinary objects are gone and the three kept ones
    /// remain. A second Dont_Destroy_Script and a second BgSoundController added later are removed
    /// on their first frame, and each Instance still points to the first copy.
    /// </summary>
    [Fact]
    public void KeptObjectsSurviveSceneLoadsAndLaterCopiesGo()
    {
        World.New();
        var keeper = World.Add<Dont_Destroy_Script>(new GameObject("keeper"));
        var music = World.Add<BgSoundController>(new GameObject("music"));
        var kept = World.Add<new_dont_destroy>(new GameObject("kept"));
        var scenery = new GameObject("scenery");
        Host.Frame();
        Application.LoadLevel(2);
        Host.Frame();
        Assert.True(scenery == null);
        Assert.True(keeper && music && kept);

        var keeper2 = World.Add<Dont_Destroy_Script>(new GameObject("keeper"));
        var music2 = World.Add<BgSoundController>(new GameObject("music"));
        Host.Frame();
        Assert.True(keeper2 == null);
        Assert.True(music2 == null);
        Assert.Same(keeper, Dont_Destroy_Script.Instance);
        Assert.Same(music, BgSoundController.Instance);
    }

    /// <summary>
    /// On a 1920 by 1080 screen, Set_Camera_Aspect sets the main camera aspect to 2/3 rather than
    /// 16/9. Screenresuluton scales its cube to 1.15, and SortingOrder lifts the particle renderer
    /// to order 100.
    /// </summary>
    [Fact]
    public void ScreenHelpersSetAspectWidthOrderAndFollowThePointer()
    {
        World.New();
        Screen.width = 1920;
        Screen.height = 1080;
        World.Add<Set_Camera_Aspect>(new GameObject("aspect"));
        var fit = World.Add<Screenresuluton>(new GameObject("fit"));
        fit.cube = World.Sprite("cube");
        var particles = World.Add<ParticleSystem>(World.Sprite("particles"));
        World.Add<SortingOrder>(particles.gameObject);
        var follower = World.Add<PaticlesMobility>(World.Sprite("follower"));
        var hidden = World.Add<BecameInvisible>(World.Sprite("far"));
        World.Point(0, 0);
        Host.Frame();
        Is.Near(2f / 3f, Camera.main.aspect);
        Is.Near(1.15f, fit.cube.transform.localScale.x);
        Assert.Equal(100, particles.GetComponent<Renderer>().sortingOrder);
        // With the pointer at the right edge, half way up, the follower goes to x 10/3, which is 5
        // times the aspect set above, on y 0. Its z is flattened to 0 and it is turned about z.
        Input.mousePosition = new Vector3(1920f, 540f, 0f);
        Host.Frame();
        Is.At(follower.gameObject, 10f / 3f, 0);
        Assert.Equal(0f, follower.transform.position.z);
        Assert.NotEqual(0f, follower.transform.eulerAngles.z);
        var sprite = hidden.GetComponent<SpriteRenderer>();
        hidden.gameObject.SendMessage("OnBecameInvisible");
        // The renderer stays on, since the engine reports only a rendered sprite as visible again.
        Assert.True(sprite.enabled);
        Assert.Equal(0f, sprite.color.a);
        hidden.gameObject.SendMessage("OnBecameVisible");
        Assert.Equal(1f, sprite.color.a);
    }

    /// <summary>
    /// A click while the tool is the event system's selected object turns off the collider on its
    /// child, and OnBecameInvisible turns it back on.
    /// </summary>
    [Fact]
    public void ClickTurnsOffTheSelectedButtonsColliderUntilItGoesOutOfView()
    {
        World.New();
        var tool = World.Add<NextBack_Buttons1>(World.Add<Button>(new GameObject("tool")).gameObject);
        var collider = World.Add<BoxCollider>(World.Child(tool.gameObject, "hit"));
        EventSystem.current = World.Add<EventSystem>(new GameObject("events"));
        EventSystem.current.currentSelectedGameObject = tool.gameObject;
        Host.Frame();
        tool.GetComponent<Button>().onClick.Invoke();
        Assert.False(collider.enabled);
        tool.gameObject.SendMessage("OnBecameInvisible");
        Assert.True(collider.enabled);
    }

    /// <summary>
    /// passer and center_object differ only in name, so only the object named center_object makes
    /// the slot react. It stops horizontal scrolling and disables the collider under collide_stop,
    /// and moves content to the spot (4, 1) within 1.1 s. Both are restored by 2.1 s.
    /// </summary>
    [Fact]
    public void CentreTriggerMovesThePanelsAndLocksScrollingForTwoSeconds()
    {
        World.New();
        var view = World.Add<ScrollRect>(new GameObject("view"));
        var content = new GameObject("content");
        content.transform.parent = view.transform;
        var stops = new GameObject("collide_stop");
        var stop = World.Add<BoxCollider2D>(World.Child(stops, "stop"));
        var slot = World.Add<Collider_Position>(new GameObject("slot"));
        slot.scroll_object_panels = content;
        slot.scroll_rect_position = World.Sprite("spot", 4, 1).transform;
        var centre = World.Add<BoxCollider2D>(new GameObject("center_object"));
        var passer = World.Add<BoxCollider2D>(new GameObject("passer"));
        Host.Frame();

        slot.gameObject.SendMessage("OnTriggerEnter2D", passer);
        Assert.True(view.horizontal);
        slot.gameObject.SendMessage("OnTriggerEnter2D", centre);
        Assert.False(view.horizontal);
        Assert.False(stop.enabled);
        Host.Run(1.1f);
        Is.At(content, 4, 1);
        Assert.False(view.horizontal);
        Host.Run(1f);
        Assert.True(view.horizontal);
        Assert.True(stop.enabled);
    }

    /// <summary>
    /// Eight pages sit at x 0, 10 and on up to 70, and a swipe is a begin, one drag and an end from
    /// x 0. A rightward swipe of 5 at page 0 keeps the counter and panel at 0 but plays the drag
    /// sound. Nine leftward swipes stop at the last page, 7, with the panel at 70. A swipe of 0.5
    /// changes nothing, so the panel keeps the 33 set by hand.
    /// </summary>
    [Fact]
    public void ScrollBarPagesTheToolPanelByItsCounterWithinItsRange()
    {
        World.New();
        var panel = new GameObject("Tool_Panel");
        // testuse is created only with its name; nothing in the test refers to it again.
        new GameObject("testuse");
        var scene = World.Add<Scene_8>(new GameObject("Scene1"));
        scene.enabled = false;
        scene.panels = new GameObject[8];
        for (int i = 0; i < 8; i++) (scene.panels[i] = new GameObject("page" + i)).transform.localPosition = new Vector3(i * 10, 0, 0);
        var sound = World.Add<AudioSource>(new GameObject("scroll_drag_sound"));
        var bar = World.Add<Check_Scroll_Bar>(new GameObject("bar"));
        Host.Frame();

        void Swipe(float toX)
        {
            World.Point(0, 0);
            bar.OnBeginDrag(new PointerEventData());
            World.Point(toX, 0);
            bar.OnDrag(new PointerEventData());
            bar.OnEndDrag(new PointerEventData());
        }
        Swipe(5);
        Assert.Equal(0, bar.counter);
        Assert.Equal(0f, panel.transform.localPosition.x);
        Assert.True(sound.isPlaying);
        Swipe(5);
        Assert.Equal(0, bar.counter);
        for (int i = 0; i < 9; i++) Swipe(-5);
        Assert.Equal(7, bar.counter);
        Assert.Equal(70f, panel.transform.localPosition.x);
        panel.transform.localPosition = new Vector3(33, 0, 0);
        Swipe(0.5f);
        Assert.Equal(7, bar.counter);
        Assert.Equal(33f, panel.transform.localPosition.x);
    }

    /// <summary>
    /// Set_Layer_Func3 gives girl_1 to girl_4 sorting orders 5, 4, 3 and 4. Round_2 and Round_1
    /// make the Animator on Girls play round2 and Girls_Selection_Anime, as the log records. lilly
    /// shows the hidden lilly sprite and plays "lilly (1)", and Bella plays "Bella (1)".
    /// </summary>
    [Fact]
    public void AnimationEventsLayerPlayAndRevealTheGirls()
    {
        World.New();
        var girls = new GameObject[4];
        for (int i = 0; i < 4; i++) girls[i] = World.Sprite("girl_" + (i + 1));
        World.Add<Animator>(new GameObject("Girls"));
        var lilly = World.Sprite("lilly");
        lilly.GetComponent<SpriteRenderer>().enabled = false;
        var voice = World.Add<AudioSource>(new GameObject("lilly (1)"));
        var bella = World.Add<AudioSource>(new GameObject("Bella (1)"));
        var events = World.Add<event_call>(new GameObject("events")).gameObject;
        Host.Frame();

        events.SendMessage("Set_Layer_Func3");
        Assert.Equal(new[] { 5, 4, 3, 4 }, System.Array.ConvertAll(girls, g => g.GetComponent<SpriteRenderer>().sortingOrder));
        events.SendMessage("Round_2");
        events.SendMessage("Round_1");
        Assert.Contains("Girls plays round2", Host.Log);
        Assert.Contains("Girls plays Girls_Selection_Anime", Host.Log);
        events.SendMessage("lilly");
        Assert.True(lilly.GetComponent<SpriteRenderer>().enabled);
        Assert.True(voice.isPlaying);
        events.SendMessage("Bella");
        Assert.True(bella.isPlaying);
    }

    /// <summary>
    /// Counts cover both ShowAdsss objects and selection_scene together, so a count of 2 may come
    /// from any two of them. No admob interstitial is requested in the first 0.1 s, and two are
    /// requested within 2 s more.
    /// </summary>
    [Fact]
    public void AdsFollowTheirFlags()
    {
        World.New();
        var ads = World.Add<ShowAdsss>(new GameObject("ads"));
        ads.left_bottom = ads.unity = ads.android = true;
        var hider = World.Add<ShowAdsss>(new GameObject("hider"));
        hider.hide = hider.chartbosst = true;
        World.Add<selection_scene>(new GameObject("selection"));
        Host.Run(0.1f);
        Assert.Equal(2, World.Logged("ad: banner at left_top"));
        Assert.Equal(1, World.Logged("ad: banner at left_bottom"));
        Assert.Equal(1, World.Logged("ad: banner hidden"));
        Assert.Equal(1, World.Logged("ad: unity ad"));
        Assert.Equal(1, World.Logged("ad: admob interstitial"));
        Assert.Equal(2, World.Logged("ad: chartboost"));
        Assert.Equal(0, World.Logged("ad: admob interstitial requested"));
        Host.Run(2f);
        Assert.Equal(2, World.Logged("ad: admob interstitial requested"));
    }
}
