/*
 * Drives the eraser, cleaning, tube, wire, oil and tool-placement components through simulated
 * input. SendMessage stands in for mouse and trigger events, World.Point sets the pointer, and
 * Host.Run advances time so that delayed completions can be bracketed. Tip builds an eraser with a
 * Drag whose countable pieces are children of a panel. Cleaning builds the grid area, work area
 * and prefabs that each Drag_Cleaning tool and its CollissionScript1 progress tracker share.
 * Completion is observed through finish particle clones, the progress bar's fill, removed
 * components and the loaded level.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProcessTests
{
    /// <summary>
    /// Each piece is a child of the panel and carries a BoxCollider, the collider type the eraser's
    /// OnTriggerEnter receives.
    /// </summary>
    static Collider Piece(GameObject panel, string name) { return World.Add<BoxCollider>(World.Child(panel, name)); }

    /// <summary>An eraser tip with a Drag, counting the pieces under its panel.</summary>
    static CollissionScript Tip(int limit, int scriptNumber)
    {
        var tip = World.Add<CollissionScript>(new GameObject("tip"));
        World.Add<Drag>(tip.gameObject);
        tip.check_component = new GameObject("panel");
        tip.CollisionCounterLimit = limit;
        tip.Particles1 = World.Prefab("finish");
        tip.ScriptNumber = scriptNumber;
        return tip;
    }

    [Fact]
    public void EraserDestroysPiecesUnderItsPanelAndCountsThem()
    {
        World.New();
        // With limit 2 and script number 0, the second counted piece finishes the process.
        var tip = Tip(2, 0);
        tip.Particles = World.Prefab("spark");
        var a = Piece(tip.check_component, "a");
        var b = Piece(tip.check_component, "b");
        var stranger = World.Add<BoxCollider>(World.Sprite("stranger"));
        Host.Frame();

        // The stranger is not under the panel, so it must survive and make no spark; piece a is
        // destroyed after the frame and gives one spark at sorting order 100.
        tip.gameObject.SendMessage("OnTriggerEnter", stranger);
        tip.gameObject.SendMessage("OnTriggerEnter", a);
        Host.Frame();
        Assert.True(a.gameObject == null);
        Assert.True(stranger);
        Assert.Equal(1, World.Clones("spark"));
        Assert.Equal(100, GameObject.Find("spark(Clone)").GetComponent<SpriteRenderer>().sortingOrder);
        Assert.Equal(0, World.Clones("finish"));
        // b is the second counted piece, which reaches the limit of 2 and spawns exactly one
        // finish clone.
        tip.gameObject.SendMessage("OnTriggerEnter", b);
        Assert.Equal(1, World.Clones("finish"));
        // For script number 0, Process_Complete removes the Drag from the tip.
        tip.gameObject.SendMessage("Process_Complete");
        Host.Frame();
        Assert.Null(tip.GetComponent<Drag>());
    }

    [Fact]
    public void EraserFinishesAtItsLimitAt200And300AndKeepsDragForScripts2And3()
    {
        World.New();
        // With limit 1 and script number 2, a finish is expected at 1, 200 and 300 pieces, so 301
        // hits yield three finish clones.
        var tip = Tip(1, 2);
        Host.Frame();
        for (int i = 0; i < 301; i++) tip.gameObject.SendMessage("OnTriggerEnter", Piece(tip.check_component, "p" + i));
        Assert.Equal(3, World.Clones("finish"));
        // For scripts 2 and 3 the Drag stays after Process_Complete.
        tip.gameObject.SendMessage("Process_Complete");
        Host.Frame();
        Assert.NotNull(tip.GetComponent<Drag>());
    }

    /// <summary>
    /// This is the shared scene for the cleaning tests. The tools fill the grid area centred at
    /// (1,1) with a 2x2 size with cell colliders, and stamps may only be made in the work area at
    /// (5,0).
    /// </summary>
    class Cleaning
    {
        public GameObject empty = new GameObject("empty"), stamps = new GameObject("stamps");
        public Image bar = World.Add<Image>(new GameObject("bar"));
        public GameObject[] areas = { World.Sprite("grid area", 1, 1, 2, 2), World.Sprite("work area", 5, 0, 2, 2) };
        public GameObject cell = World.Prefab("cell"), mask = World.Prefab("mask"), coin = World.Prefab("coin");
        public GameObject[] power = { new GameObject("power1"), new GameObject("power2"), new GameObject("power3") };

        /// <summary>
        /// The cell prefab gets a BoxCollider2D so each grid cell can be passed to
        /// OnTriggerEnter2D.
        /// </summary>
        public Cleaning() { World.Add<BoxCollider2D>(cell); }

        /// <summary>
        /// Builds a tool at (-3, y) that shares this scene's parents and prefabs. A
        /// CollissionScript1 on the same object counts cells under empty, fills bar, and loads
        /// scene 6 0.5 s after finishing.
        /// </summary>
        public Drag_Cleaning Tool(string name, float y)
        {
            var tool = World.Add<Drag_Cleaning>(World.Sprite(name, -3, y));
            tool.Rects = areas;
            tool.limit_object_instantiate = cell;
            tool.empty = empty;
            tool.depth_mask = mask;
            tool.instaniate_objet = stamps;
            tool.power1 = power[0];
            tool.power2 = power[1];
            tool.power3 = power[2];
            var progress = World.Add<CollissionScript1>(tool.gameObject);
            progress.check_component = empty;
            progress.green_img = bar;
            progress.remove_drag = tool.gameObject;
            progress.ScriptNumber = 0;
            progress.scene_number = 6;
            progress.coin = coin;
            progress.call_to_fucntion_time = 0.5f;
            return tool;
        }
    }

    [Fact]
    public void CleaningToolStampsFillsTheBarAndLoadsTheNextScene()
    {
        World.New();
        var scene = new Cleaning();
        var tool = scene.Tool("sponge", 0);
        tool.sound_isplay = World.Add<AudioSource>(new GameObject("scrub"));
        tool.on_off1 = true;
        tool.face_powder = 4;
        var dirt = tool.GetComponent<CollissionScript1>().object_for_cleaning_drag = World.Sprite("dirt");
        World.Add<Image>(new GameObject("black_Image")).color = new Color(0f, 0f, 0f, 0f);
        Host.Frame();
        // The 2x2 grid area spans 0 to 2 on each axis, giving cells at 0, 1 and 2 per axis: 9
        // cells in all, the last at (2,2).
        Assert.Equal(9, scene.empty.transform.childCount);
        Is.At(scene.empty.transform.GetChild(8).gameObject, 2, 2);

        // Pressing the tool where it stands stores its face_powder of 4 into GameManager.
        World.Point(-3, 0);
        tool.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(4, GameManager.Instance.face_powder);
        // (5,0.5) lies inside the work area, which spans 4 to 6 by -1 to 1, so dragging there
        // stamps once and plays the sound; (8,0.5) is outside and stops it.
        World.Point(5, 0.5f);
        tool.gameObject.SendMessage("OnMouseDrag");
        Assert.Equal(1, scene.stamps.transform.childCount);
        Assert.True(tool.sound_isplay.isPlaying);
        World.Point(8, 0.5f);
        tool.gameObject.SendMessage("OnMouseDrag");
        Assert.False(tool.sound_isplay.isPlaying);

        // Each cell hit advances the bar by one ninth: after cell i the fill is (i+1)/9, ending at
        // 1.
        for (int i = 0; i < 9; i++)
        {
            tool.gameObject.SendMessage("OnTriggerEnter2D", scene.empty.transform.GetChild(i).GetComponent<Collider2D>());
            Host.Frame();
            Is.Near((i + 1) / 9f, scene.bar.fillAmount);
        }
        // Within 2.1 s of the ninth cell the dirt fades to alpha 0, Drag_Cleaning is removed and
        // one coin appears; 0.5 s later scene 6 loads.
        Host.Run(2.1f);
        Is.Near(0f, dirt.GetComponent<SpriteRenderer>().color.a);
        Assert.Null(tool.GetComponent<Drag_Cleaning>());
        Assert.Equal(1, World.Clones("coin"));
        Host.Run(0.5f);
        Assert.Equal(6, Application.loadedLevel);
    }

    [Fact]
    public void PressWithAnotherToolClearsStampsAndGridAndRestartsProgress()
    {
        World.New();
        var scene = new Cleaning();
        var first = scene.Tool("sponge", 0);
        var second = scene.Tool("brush", -2);
        first.reset_on_off = second.reset_on_off = true;
        Host.Frame();
        // Each of the two tools builds its own 9 cells under the shared empty, 18 in all.
        Assert.Equal(18, scene.empty.transform.childCount);

        // Pressing and releasing the same tool again keeps the earlier stamp and all 18 cells.
        World.Point(-3, 0);
        first.gameObject.SendMessage("OnMouseDown");
        World.Point(5, 0);
        first.gameObject.SendMessage("OnMouseDrag");
        first.gameObject.SendMessage("OnMouseUp");
        World.Point(-3, 0);
        first.gameObject.SendMessage("OnMouseDown");
        first.gameObject.SendMessage("OnMouseUp");
        Host.Frame();
        Assert.Equal(1, scene.stamps.transform.childCount);
        Assert.Equal(18, scene.empty.transform.childCount);

        // Setting collisionCounter to 5 makes the reset visible, since pressing the other tool
        // must zero it.
        var progress = second.GetComponent<CollissionScript1>();
        progress.collisionCounter = 5;
        second.tool_working_sound = World.Add<AudioSource>(second.gameObject);
        second.Where_To_Tool_Work = new GameObject("hint");
        second.arrowSelf_position = new GameObject("rest").transform;
        World.Point(-3, -2);
        second.gameObject.SendMessage("OnMouseDown");
        second.gameObject.SendMessage("OnMouseUp");
        // Pressing a different tool with reset_on_off set clears the stamps and rebuilds empty to
        // 9 cells. It also sets limit 9, counter 0 and a per-cell step of 1/9, while the working
        // sound and hint stay off.
        Host.Run(0.3f);
        Assert.Equal(0, scene.stamps.transform.childCount);
        Assert.Equal(9, scene.empty.transform.childCount);
        Assert.Equal(9, progress.CollisionCounterLimit);
        Assert.Equal(0, progress.collisionCounter);
        Is.Near(1f / 9f, progress.green_image_value_temp);
        Assert.False(second.tool_working_sound.isPlaying);
        Assert.False(second.Where_To_Tool_Work.activeSelf);

        // Pressing again starts the working sound; Functionality_Off stops it and hides the hint.
        second.gameObject.SendMessage("OnMouseDown");
        Assert.True(second.tool_working_sound.isPlaying);
        second.Functionality_Off();
        Assert.False(second.tool_working_sound.isPlaying);
        Assert.False(second.Where_To_Tool_Work.activeSelf);
    }

    [Fact]
    public void TubeFadesPiecesAndCompletesOnceAtItsLimit()
    {
        World.New();
        var tube = World.Add<Collition_Tube>(new GameObject("tube"));
        // The pipes are children of this object with BoxCollider2D, and only those are counted.
        tube.check_component = new GameObject("pipes");
        tube.Alpha_Value = 0.3f;
        tube.itween_time = 1f;
        tube.CollisionCounterLimit = 2;
        tube.call_to_fucntion_time = 1f;
        tube.Particles = World.Prefab("spark");
        var pipes = new Collider2D[3];
        for (int i = 0; i < 3; i++) pipes[i] = World.Add<BoxCollider2D>(World.Child(tube.check_component, "pipe" + i));
        // The glow child of the first pipe starts disabled so the hit can be seen turning it on.
        var glow = World.Child(pipes[0].gameObject, "glow").GetComponent<SpriteRenderer>();
        glow.enabled = false;
        Host.Frame();

        // A hit enables the glow and spawns a spark at sorting order 100. Over itween_time it
        // fades the pipe and glow to Alpha_Value 0.3 and removes the pipe's collider.
        tube.gameObject.SendMessage("OnTriggerEnter2D", pipes[0]);
        Assert.True(glow.enabled);
        Assert.Equal(100, GameObject.Find("spark(Clone)").GetComponent<SpriteRenderer>().sortingOrder);
        Host.Run(2.1f);
        Assert.Null(pipes[0].gameObject.GetComponent<Collider2D>());
        Is.Near(0.3f, pipes[0].GetComponent<SpriteRenderer>().color.a);
        Is.Near(0.3f, glow.color.a);
        // The second hit reaches the limit of 2 and the third goes past it. The out-of-range
        // message is logged exactly once, between 0.9 and 2.9 s, so extra hits do not repeat the
        // completion.
        tube.gameObject.SendMessage("OnTriggerEnter2D", pipes[1]);
        tube.gameObject.SendMessage("OnTriggerEnter2D", pipes[2]);
        Host.Run(0.9f);
        Assert.Equal(0, World.Logged("Script Number is out Of Range............"));
        Host.Run(2f);
        Assert.Equal(1, World.Logged("Script Number is out Of Range............"));
    }

    [Fact]
    public void WireFromSocketToPlugRepairsAndLightsTheStove()
    {
        World.New();
        // These objects start hidden so the test can see which ones the repair shows.
        foreach (var name in new[] { "wiresBase", "WireRepairDialog", "stove_fire", "stove_fire1", "lighter_fire" })
            World.Sprite(name).GetComponent<SpriteRenderer>().enabled = false;
        var wire = World.Add<Wire_Drag_Latest>(World.Sprite("wire", -3, 0));
        wire.Rects = new[] { World.Sprite("socket", -3, 0, 2, 2), World.Sprite("plug", 3, 0, 2, 2) };
        wire.line = World.Add<LineRenderer>(new GameObject("line"));
        wire.tk2dAnimation = new GameObject("spark");
        wire.deactive_list = new[] { new GameObject("broken") };
        wire.active_list = new[] { new GameObject("mended") };
        wire.active_list[0].SetActive(false);
        wire.fixed_Particles = World.Prefab("flash");
        // The receiver's ApplicationQuit1 logs quit, so the log shows whether the wire called its
        // target function.
        wire.target_object = World.Add<ExitApplicatoin>(new GameObject("receiver")).gameObject;
        wire.function_Name = "ApplicationQuit1";
        wire.drag_couting_limit = 1;
        wire.arrowSelf_position = new GameObject("rest").transform;
        Host.Frame();

        // Pressing at the socket shows the spark at scale one and starts the line at x -3;
        // dragging to the plug moves the line end and the spark to x 3.
        World.Point(-3, 0.5f);
        wire.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(Vector3.one.x, wire.tk2dAnimation.transform.localScale.x);
        Is.Near(-3f, wire.line.GetPosition(0).x);
        World.Point(3, 0.5f);
        wire.gameObject.SendMessage("OnMouseDrag");
        Is.Near(3f, wire.line.GetPosition(1).x);
        Is.At(wire.tk2dAnimation, 3, 0);
        // Releasing over the plug with drag_couting_limit 1 completes the repair at once. It makes
        // one flash, hides broken, shows mended, calls the target and lights the stove and
        // lighter. It also collapses the line and spark, returns the wire to (-3,0) and tweens the
        // dialog.
        wire.gameObject.SendMessage("OnMouseUp");
        Assert.Equal(1, World.Clones("flash"));
        Assert.False(wire.deactive_list[0].activeSelf);
        Assert.True(wire.active_list[0].activeSelf);
        Assert.Equal(1, World.Logged("quit"));
        Assert.True(GameObject.Find("stove_fire1").GetComponent<SpriteRenderer>().enabled);
        Assert.True(GameObject.Find("lighter_fire").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(0f, wire.line.GetPosition(1).x);
        Assert.Equal(0f, wire.tk2dAnimation.transform.localScale.x);
        Is.At(wire.gameObject, -3, 0);
        Assert.NotNull(GameObject.Find("WireRepairDialog").GetComponent<iTween>());
        wire.Functionality_Off();
    }

    [Fact]
    public void PlacedToolRunsTheOilSequenceAndEnablesTheNextTool()
    {
        World.New();
        var items = new GameObject[3];
        // The items sit at x -2, 0 and 2 along y -3, each with a disabled Drag_Latest and
        // collider.
        for (int i = 0; i < 3; i++)
        {
            items[i] = World.Sprite("item" + i, i * 2 - 2, -3);
            World.Add<Drag_Latest>(items[i]).enabled = false;
            items[i].GetComponent<BoxCollider2D>().enabled = false;
        }
        var scene = World.Add<Scene_Latest>(new GameObject("scene"));
        scene.Arrays = items;
        scene.LeftRighUpDown = new[] { new GameObject("left"), new GameObject("right"), new GameObject("up"), new GameObject("down") };
        scene.tempObjectUse = World.Prefab("mark");
        scene.Particles3 = World.Prefab("burst");
        var drag = items[2].GetComponent<Drag_Latest>();
        drag.Rects = new[] { World.Sprite("area", 3, 2, 2, 2) };
        drag.fixed_position = World.Sprite("fixed", 3, 2);
        var oil = World.Add<Oil_Rotate_Latest>(items[2]);
        oil.enabled = false;
        oil.targetObject = scene.gameObject;
        oil.index_array = 2;
        // index_array 2 names this item, and Enable_Drag_Index 1 is the item switched on when the
        // oil sequence ends.
        oil.Enable_Drag_Index = 1;
        oil.things_scale = new[] { World.Sprite("oil drop") };
        oil.things_scale[0].transform.localScale = Vector3.zero;
        // The first frame sends the items off to x 10 and the down arrow to (0,-10), and enables
        // only item 2's drag and collider.
        Host.Frame();
        Is.At(items[0], 10, -3);
        Is.At(scene.LeftRighUpDown[3], 0, -10);
        Assert.True(drag.enabled);
        Assert.True(items[2].GetComponent<BoxCollider2D>().enabled);

        // Dragging item 2 from its home onto the area at (3,2) snaps it to the fixed position.
        World.Point(2, -3);
        items[2].SendMessage("OnMouseDown");
        World.Point(3, 2);
        items[2].SendMessage("OnMouseDrag");
        Host.Frame();
        Is.At(items[2], 3, 2);
        // Mid-sequence the item is tilted between 5 and 89 degrees; by 2.1 s the oil drop is at
        // full scale while item 1 is still disabled.
        Host.Run(1.5f);
        Assert.InRange(items[2].transform.eulerAngles.z, 5f, 89f);
        Host.Run(0.6f);
        Assert.Equal(1f, oil.things_scale[0].transform.localScale.x);
        Assert.False(items[1].GetComponent<Drag_Latest>().enabled);
        // When the sequence ends the item is back home at (2,-3) and upright, and item 1's drag
        // and collider are on.
        Host.Run(4f);
        Is.At(items[2], 2, -3);
        Is.Near(0f, items[2].transform.eulerAngles.z);
        Assert.True(items[1].GetComponent<Drag_Latest>().enabled);
        Assert.True(items[1].GetComponent<BoxCollider2D>().enabled);

        // Complete_Scene returns item 0 to its home within 1.1 s and spawns a burst at sorting
        // order 100.
        scene.gameObject.SendMessage("Complete_Scene");
        Host.Run(1.1f);
        Is.At(items[0], -2, -3);
        Assert.Equal(100, GameObject.Find("burst(Clone)").GetComponent<SpriteRenderer>().sortingOrder);
    }

    [Fact]
    public void TweenedOilScalesThingsInBeforeRotatingBack()
    {
        World.New();
        var oil = World.Add<Oil_Rotate_Latest>(World.Sprite("bottle"));
        // With direct_itween 0, the things scale in over Itween_time while the bottle tilts for
        // time_rotation.
        oil.direct_itween = 0;
        oil.time_rotation = 1f;
        oil.Itween_time = 1f;
        oil.Itween_delay = 0f;
        oil.ScriptNumber = 1;
        oil.things_scale = new[] { World.Sprite("oil drop"), World.Sprite("oil stain") };
        oil.things_scale[0].transform.localScale = Vector3.zero;
        oil.sprite_change = oil.gameObject;
        oil.folder_name = "bottles";
        oil.sprite_name = "empty";
        // At 1.6 s the drop is partway in (0.3 to 0.8) and the sprite is unchanged; by 2.2 s it is
        // bottles/empty, and by 3.3 s the bottle is upright again.
        Host.Run(1.6f);
        Assert.InRange(oil.things_scale[0].transform.localScale.x, 0.3f, 0.8f);
        Assert.Null(oil.GetComponent<SpriteRenderer>().sprite);
        Host.Run(0.6f);
        Assert.Equal("bottles/empty", oil.GetComponent<SpriteRenderer>().sprite.name);
        Host.Run(1.1f);
        Is.Near(0f, oil.transform.eulerAngles.z);
        // With ScriptNumber 1 the out-of-range message is logged once.
        Assert.Equal(1, World.Logged("Script Number is out Of Range............"));
    }
}
