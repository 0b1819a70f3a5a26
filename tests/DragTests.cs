/*
 * Drives the drag tools through the pointer and event-system messages the engine would send, then
 * checks where each tool ends up, what it turns on or off and how often the receiver logs "quit".
 * World builds sprites and sets the pointer, Host advances frames, and World.Logged counts entries
 * in Host.Log. Each test starts with World.New and gives one Host.Frame before the first press.
 * Placement is judged against 2 by 2 area sprites; an area at (3, 0) spans x 2 to 4 and y -1 to 1.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class DragTests
{
    /// <summary>A receiver for the count messages: ExitApplicatoin.ApplicationQuit1 logs "quit".</summary>
    static GameObject Receiver() { return World.Add<ExitApplicatoin>(new GameObject("receiver")).gameObject; }

    /// <summary>
    /// Builds a Drag_Latest tool at (x, y) with one placement area. Its fixed pose is at (3, 0.5)
    /// with scale 0.5 and sorting order 7. Its count limit is 1, so the first placement should send
    /// ApplicationQuit1 to a fresh receiver and log "quit" once.
    /// </summary>
    static Drag_Latest Tool(string name, float x, float y, GameObject area)
    {
        var drag = World.Add<Drag_Latest>(World.Sprite(name, x, y));
        drag.Rects = new[] { area };
        drag.fixed_position = World.Sprite("fixed " + name, 3, 0.5f, 0.5f, 0.5f);
        drag.fixed_position.GetComponent<SpriteRenderer>().sortingOrder = 7;
        drag.target_object = Receiver();
        drag.function_Name = "ApplicationQuit1";
        drag.drag_couting_limit = 1;
        return drag;
    }

    /// <summary>
    /// The tool is pressed at its own spot and then dragged to (0, 1), which is outside the area,
    /// so it only follows the pointer and nothing is logged. It is then dragged to the area's
    /// centre, where it must take the fixed pose, the holder as parent, lose its Drag_Latest
    /// component and enable the oil script.
    /// </summary>
    [Fact]
    public void ToolPlacedInsideItsAreaTakesTheFixedPoseAndSendsTheCount()
    {
        World.New();
        var drag = Tool("brush", -3, 0, World.Sprite("area", 3, 0, 2, 2));
        var tool = drag.gameObject;
        drag.Arrow = World.Sprite("arrow");
        drag.arrowNext_position = new GameObject("next").transform;
        drag.arrowNext_position.position = new Vector3(3, 2, 0);
        drag.Where_To_Tool_Work = new GameObject("hint");
        drag.Where_To_Tool_Work.SetActive(false);
        drag.tool_working_sound = World.Add<AudioSource>(tool);
        drag.shower_particles = World.Add<ParticleSystem>(tool);
        drag.folder_name = "tools";
        drag.onMouseDownSprite = "down";
        drag.fixed_object_parent = new GameObject("holder");
        var oil = World.Add<Oil_Rotate_Latest>(tool);
        // Disabled here so that the test can show placement turning it on.
        oil.enabled = false;
        Host.Frame();

        World.Point(-3, 0);
        tool.SendMessage("OnMouseDown");
        Assert.True(drag.tool_working_sound.isPlaying);
        Assert.True(drag.shower_particles.isPlaying);
        Assert.True(drag.Where_To_Tool_Work.activeSelf);
        // The pressed sprite is expected under the name folder_name/onMouseDownSprite.
        Assert.Equal("tools/down", tool.GetComponent<SpriteRenderer>().sprite.name);
        Is.At(drag.Arrow, 3, 2);
        World.Point(0, 1);
        tool.SendMessage("OnMouseDrag");
        Is.At(tool, 0, 1);
        Assert.DoesNotContain("quit", Host.Log);
        World.Point(3, 0);
        tool.SendMessage("OnMouseDrag");
        // A frame passes before the checks, so that the removal of the Drag_Latest component,
        // asserted below, can take effect.
        Host.Frame();
        Is.At(tool, 3, 0.5f);
        Is.Near(0.5f, tool.transform.localScale.x);
        Assert.Equal(7, tool.GetComponent<SpriteRenderer>().sortingOrder);
        Assert.Null(tool.GetComponent<Drag_Latest>());
        Assert.True(oil.enabled);
        Assert.Same(drag.fixed_object_parent.transform, tool.transform.parent);
        Assert.Equal(1, World.Logged("quit"));
    }

    /// <summary>
    /// A release at (0, 1), outside the area, must send the tool back to (-3, 0), stop the sound,
    /// hide the hint and show the up sprite. The arrow, sent toward arrowNext_position (3, 2) by
    /// the press, must be back near x -3 within 0.3 s after the release.
    /// </summary>
    [Fact]
    public void ReleasingAnUnplacedToolPutsItBackAndUndoesThePress()
    {
        World.New();
        var drag = Tool("brush", -3, 0, World.Sprite("area", 3, 0, 2, 2));
        var tool = drag.gameObject;
        drag.tool_working_sound = World.Add<AudioSource>(tool);
        drag.Where_To_Tool_Work = new GameObject("hint");
        drag.folder_name = "tools";
        drag.onMouseDownSprite = "down";
        drag.onMouseUpSprite = "up";
        drag.Arrow = World.Sprite("arrow");
        drag.arrowSelf_position = World.Sprite("above tool", -3, 2).transform;
        drag.arrowNext_position = World.Sprite("above area", 3, 2).transform;
        var slider = World.Add<Drag_Latest1>(World.Sprite("slider", -3, -3));
        Host.Frame();

        World.Point(-3, 0);
        tool.SendMessage("OnMouseDown");
        Host.Run(0.3f);
        Is.Near(3f, drag.Arrow.transform.position.x);
        // The test accepts y only between 1.79 and 1.95, not the 2 of arrowNext_position.
        Assert.InRange(drag.Arrow.transform.position.y, 1.79f, 1.95f);
        World.Point(0, 1);
        tool.SendMessage("OnMouseDrag");
        tool.SendMessage("OnMouseUp");
        Is.At(tool, -3, 0);
        Assert.False(drag.tool_working_sound.isPlaying);
        Assert.False(drag.Where_To_Tool_Work.activeSelf);
        Assert.Equal("tools/up", tool.GetComponent<SpriteRenderer>().sprite.name);
        Host.Run(0.3f);
        Is.Near(-3f, drag.Arrow.transform.position.x);
        // A second press followed by Functionality_Off must undo what the press started and leave
        // the arrow at alpha 0.
        tool.SendMessage("OnMouseDown");
        drag.Functionality_Off();
        Assert.False(drag.tool_working_sound.isPlaying);
        Assert.False(drag.Where_To_Tool_Work.activeSelf);
        Assert.Equal(0f, drag.Arrow.GetComponent<SpriteRenderer>().color.a);

        // Drag_Latest1 is expected to move only along x. A drag to (0, 2) leaves it at y -3, and
        // it stays at (0, -3) on release instead of going back.
        World.Point(-3, -3);
        slider.gameObject.SendMessage("OnMouseDown");
        World.Point(0, 2);
        slider.gameObject.SendMessage("OnMouseDrag");
        Is.At(slider.gameObject, 0, -3);
        slider.gameObject.SendMessage("OnMouseUp");
        Is.At(slider.gameObject, 0, -3);
        // The slider gets the tool's arrowSelf_position before Functionality_Off, and the call
        // only has to finish without throwing.
        slider.arrowSelf_position = drag.arrowSelf_position;
        slider.Functionality_Off();
    }

    /// <summary>
    /// The area at (1, 0) spans x 0 to 2, so the pointer at (0, 0) is on its edge and the tool just
    /// follows. At (1, 0) the tool still only follows while depthMaskObjectNotInstansited is true.
    /// The same pointer places it at (3, 0.5) once the flag is cleared.
    /// </summary>
    [Fact]
    public void PlacementNeedsThePointerStrictlyInsideAndTheDepthMaskFlagClear()
    {
        World.New();
        var drag = Tool("brush", -3, 0, World.Sprite("area", 1, 0, 2, 2));
        Host.Frame();
        World.Point(-3, 0);
        drag.gameObject.SendMessage("OnMouseDown");
        World.Point(0, 0);
        drag.gameObject.SendMessage("OnMouseDrag");
        Is.At(drag.gameObject, 0, 0);
        GameManager.Instance.depthMaskObjectNotInstansited = true;
        World.Point(1, 0);
        drag.gameObject.SendMessage("OnMouseDrag");
        Is.At(drag.gameObject, 1, 0);
        GameManager.Instance.depthMaskObjectNotInstansited = false;
        drag.gameObject.SendMessage("OnMouseDrag");
        Is.At(drag.gameObject, 3, 0.5f);
    }

    /// <summary>A Drag1 brush at (-3, 0) that paints inside a 2 by 2 area at (3, 0) onto canvas/layer.</summary>
    static Drag1 Brush()
    {
        var paint = World.Add<Drag1>(World.Sprite("brush", -3, 0));
        paint.Rects = new[] { World.Sprite("area", 3, 0, 2, 2) };
        paint.color_paint_child = new[] { new GameObject("canvas") };
        World.Child(paint.color_paint_child[0], "layer");
        paint.paint_object = World.Prefab("paint");
        return paint;
    }

    /// <summary>
    /// With drag_couting_limit 2, the shared drag_couting goes 1, 2, 3 over three drags inside the
    /// area. "quit" is absent after the first drag and logged once in all, so the message fires at
    /// 2 and not again at 3.
    /// </summary>
    [Fact]
    public void CountLimitsFireOnlyOnReachingThemExactly()
    {
        World.New();
        var paint = Brush();
        paint.fixed_position = World.Sprite("fixed", 3, 0);
        paint.target_object = Receiver();
        paint.function_Name = "ApplicationQuit1";
        paint.drag_couting_limit = 2;
        Host.Frame();
        World.Point(-3, 0);
        paint.gameObject.SendMessage("OnMouseDown");
        World.Point(3, 0);
        paint.gameObject.SendMessage("OnMouseDrag");
        Assert.Equal(0, World.Logged("quit"));
        paint.gameObject.SendMessage("OnMouseDrag");
        paint.gameObject.SendMessage("OnMouseDrag");
        Assert.Equal(1, World.Logged("quit"));
        Assert.Equal(3, GameManager.Instance.drag_couting);
    }

    /// <summary>
    /// EventTriggerExample hides the cow while dragged and, with limit 1, logs "quit" when placed
    /// at its fixed (3, 0.5). A test_drag with no limit snaps to its own fixed point without
    /// raising the count. Messages sent later to placed tools move neither of them, and the shared
    /// count stays 1.
    /// </summary>
    [Fact]
    public void EventTriggerDragHidesTheCowPlacesTheToolForGoodAndReturnsAnUnplacedOne()
    {
        World.New();
        var cow = World.Sprite("cow");
        var area = World.Sprite("area", 3, 0, 2, 2);
        var trigger = World.Add<EventTriggerExample>(World.Sprite("tool", -3, 0));
        trigger.Rects = new[] { area };
        trigger.fixed_position = World.Sprite("fixed", 3, 0.5f);
        trigger.target_object = Receiver();
        trigger.function_Name = "ApplicationQuit1";
        trigger.drag_couting_limit = 1;
        var snapper = World.Add<test_drag>(World.Sprite("snapper", -3, 3));
        snapper.Rects = new[] { area };
        snapper.fixed_position = World.Sprite("fixed2", 3, -0.5f);
        var other = World.Add<test_drag>(World.Sprite("other", -3, -3));
        other.Rects = new[] { World.Sprite("pad", 1, -1, 2, 2) };
        // other has a pad at (1, -1) and no fixed_position, so on the pad it stays at the pointer,
        // and on release it must go back to (-3, -3).
        other.tool_fix_sound = new AudioClip();
        Host.Frame();

        World.Point(-3, 0);
        trigger.OnBeginDrag(new PointerEventData());
        World.Point(0, 1);
        trigger.OnDrag(new PointerEventData());
        Is.At(trigger.gameObject, 0, 1);
        Assert.Equal(0f, cow.GetComponent<SpriteRenderer>().color.a);
        World.Point(3, 0);
        trigger.OnDrag(new PointerEventData());
        Is.At(trigger.gameObject, 3, 0.5f);
        Assert.Equal(1, World.Logged("quit"));
        World.Point(-3, 3);
        snapper.OnBeginDrag(new PointerEventData());
        World.Point(3, 0);
        snapper.OnDrag(new PointerEventData());
        Host.Frame();
        // The event system reaches only the handlers left on a tool, and a placed tool has none.
        foreach (var placed in new[] { trigger.gameObject, snapper.gameObject })
        {
            placed.SendMessage("OnDrag", new PointerEventData());
            placed.SendMessage("OnEndDrag", new PointerEventData());
        }
        Is.At(trigger.gameObject, 3, 0.5f);
        Is.At(snapper.gameObject, 3, -0.5f);
        Assert.Equal(1, GameManager.Instance.drag_couting);

        // The cow is made opaque again, so that an alpha of 0 below shows this drag hid it.
        cow.GetComponent<SpriteRenderer>().color = Color.white;
        World.Point(-3, -3);
        other.OnBeginDrag(new PointerEventData());
        World.Point(1, -1);
        other.OnDrag(new PointerEventData());
        other.OnDrag(new PointerEventData());
        Is.At(other.gameObject, 1, -1);
        Assert.Equal(0f, cow.GetComponent<SpriteRenderer>().color.a);
        // Two drags on the pad still leave a single AudioSource on the tool.
        Assert.Single(other.gameObject.GetComponentsInChildren<AudioSource>());
        other.OnEndDrag(new PointerEventData());
        Is.At(other.gameObject, -3, -3);
    }

    /// <summary>
    /// Drag must lift the sprite to sorting order 100 and hide the cursor while held, and a drag
    /// takes the pointer's x and y with z 10. Release must restore order 4 and the cursor. One
    /// press, one drag and one release fire each of the three events exactly once.
    /// </summary>
    [Fact]
    public void PlainDragLiftsTheSpriteHidesTheCursorAndRestoresBoth()
    {
        World.New();
        var drag = World.Add<Drag>(World.Sprite("cup", 1, 1));
        drag.GetComponent<SpriteRenderer>().sortingOrder = 4;
        int down = 0, move = 0, up = 0;
        drag.ActionDownEvent += () => down++;
        drag.ActionMoveEvent += () => move++;
        drag.ActionUpEvent += () => up++;
        Host.Frame();

        World.Point(1, 1);
        drag.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(100, drag.GetComponent<SpriteRenderer>().sortingOrder);
        Assert.False(Cursor.visible);
        World.Point(2, 3);
        drag.gameObject.SendMessage("OnMouseDrag");
        Is.At(drag.gameObject, 2, 3);
        Assert.Equal(10f, drag.transform.position.z);
        drag.gameObject.SendMessage("OnMouseUp");
        Assert.Equal(4, drag.GetComponent<SpriteRenderer>().sortingOrder);
        Assert.True(Cursor.visible);
        Assert.Equal((1, 1, 1), (down, move, up));
    }

    /// <summary>
    /// The area spans x 2 to 4, so the drag to (5, 0) stamps nothing. Each drag at (3, 0.5) adds
    /// one paint copy under layer at the pointer, yet the tool carries one AudioSource after two
    /// stamps. Release returns the brush to (-3, 0).
    /// </summary>
    [Fact]
    public void BrushStampsPaintAtThePointerUnderTheFirstLayer()
    {
        World.New();
        var paint = Brush();
        var layer = paint.color_paint_child[0].transform.GetChild(0).gameObject;
        paint.tool_fix_sound = new AudioClip();
        paint.arrowSelf_position = new GameObject("rest").transform;
        Host.Frame();
        World.Point(-3, 0);
        paint.gameObject.SendMessage("OnMouseDown");
        World.Point(5, 0);
        paint.gameObject.SendMessage("OnMouseDrag");
        Assert.Equal(0, layer.transform.childCount);
        World.Point(3, 0.5f);
        paint.gameObject.SendMessage("OnMouseDrag");
        Assert.Equal(1, layer.transform.childCount);
        Is.At(layer.transform.GetChild(0).gameObject, 3, 0.5f);
        paint.gameObject.SendMessage("OnMouseDrag");
        Assert.Equal(2, layer.transform.childCount);
        Assert.Single(paint.gameObject.GetComponentsInChildren<AudioSource>());
        paint.gameObject.SendMessage("OnMouseUp");
        Is.At(paint.gameObject, -3, 0);
        paint.Functionality_Off();
    }

    /// <summary>
    /// Drag2 with active_paint_style 1 must show style1, hide style0 and stop horizontal scrolling
    /// while held. On release the eraser must get style 1, the CollissionScript on its tip must get
    /// style1 as check_component, and scrolling must resume.
    /// </summary>
    [Fact]
    public void PaintStyleToolActivatesItsStyleAndHandsItToTheEraser()
    {
        World.New();
        var panels = new GameObject("panels");
        World.Child(World.Child(panels, "style0"), "layer0");
        var style1 = World.Child(panels, "style1");
        var layer1 = World.Child(style1, "layer1");
        World.Add<SetActiveAndDeAective>(panels);
        var scroll = World.Add<ScrollRect>(new GameObject("scroll"));
        var eraser = World.Add<Drag2>(World.Sprite("eraser", -5, -3));
        World.Child(eraser.gameObject, "handle");
        var tip = World.Add<CollissionScript>(World.Child(eraser.gameObject, "tip"));
        var brush = World.Add<Drag2>(World.Sprite("brush", -3, 0));
        // The nib sits 0.25 above the brush, so with the pointer at (3, 0.5) the stamp is expected
        // at (3, 0.75).
        World.Child(brush.gameObject, "nib").transform.localPosition = new Vector3(0f, 0.25f, 0f);
        brush.Rects = new[] { World.Sprite("area", 3, 0, 2, 2) };
        brush.paint_Object_Panels = panels;
        // color_paint_child holds one empty slot, and the stamps are expected under layer1 of the
        // active style instead.
        brush.color_paint_child = new GameObject[1];
        brush.paint_object = World.Prefab("paint");
        brush.paint_remove = eraser.gameObject;
        brush.scroll_stop_start = scroll.gameObject;
        brush.active_paint_style = 1;
        brush.setPosOnUP1 = new GameObject("home");
        brush.tool_fix_sound = new AudioClip();
        brush.arrowSelf_position = new GameObject("rest").transform;
        Host.Frame();

        World.Point(-3, 0);
        brush.gameObject.SendMessage("OnMouseDown");
        Assert.True(style1.activeSelf);
        Assert.False(panels.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(scroll.horizontal);
        World.Point(3, 0.5f);
        brush.gameObject.SendMessage("OnMouseDrag");
        Assert.Equal(1, layer1.transform.childCount);
        Is.At(layer1.transform.GetChild(0).gameObject, 3, 0.75f);
        brush.gameObject.SendMessage("OnMouseDrag");
        Assert.Single(brush.gameObject.GetComponentsInChildren<AudioSource>());
        brush.gameObject.SendMessage("OnMouseUp");
        Is.At(brush.gameObject, -3, 0);
        Assert.Equal(1, eraser.active_paint_style);
        Assert.Same(style1, tip.check_component);
        Assert.True(scroll.horizontal);
        brush.Functionality_Off();
    }
}
