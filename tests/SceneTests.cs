/*
 * Checks the dress-up scenes. On their first frame, components read GameManager choices to load
 * sprites by folder and number, move tools and panels into place and reparent the girl's parts.
 * They hand over to the next scene with load_scene_number set. SpriteOf reads a sprite's name,
 * which the tests expect as folder/number. Named makes one sprite object per name so scenes that
 * look objects up by name can find them. Timed steps are bracketed with Host.Run, and log entries
 * show ads, sounds and scene loads.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class SceneTests
{
    /// <summary>
    /// Throws when the object has no sprite, so use it only where a sprite is expected.
    /// </summary>
    static string SpriteOf(GameObject o) { return o.GetComponent<SpriteRenderer>().sprite.name; }

    static GameObject[] Named(params string[] names)
    {
        var found = new GameObject[names.Length];
        for (int i = 0; i < names.Length; i++) found[i] = World.Sprite(names[i]);
        return found;
    }

    [Fact]
    public void ResultSceneShowsTheChosenCosmetics()
    {
        World.New();
        GameManager.Instance.lipstick = 3;
        GameManager.Instance.face_powder = 2;
        GameManager.Instance.Head_Hair_Number = 5;
        // dust is created but not wired into the scene, and must keep no sprite.
        var parts = Named("maskara", "lipstick", "blushes", "eyeliner", "brow", "powder", "shadow", "hair", "dust");
        var scene = World.Add<Scene_01>(new GameObject("scene"));
        scene.maskara = parts[0]; scene.lipstick = parts[1]; scene.blushes = parts[2]; scene.eyeliner = parts[3];
        scene.eyes_brow = parts[4]; scene.face_powder = parts[5]; scene.eyes_shadow = parts[6];
        scene.head_hair = parts[7];
        // Each part takes its sprite from its own folder: lipstick 3 and powder 2 from
        // GameManager, hair 5, and maskara at 1 with no stored choice.
        Host.Frame();
        Assert.Equal("lipstick_dragon/3", SpriteOf(parts[1]));
        Assert.Equal("dragon_facepoweder/2", SpriteOf(parts[5]));
        Assert.Equal("maskera_dragon/1", SpriteOf(parts[0]));
        Assert.Equal("hairs/5", SpriteOf(parts[7]));
        Assert.Null(parts[8].GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void LensSceneLoadsLensAndHairAndPaintsTheImage()
    {
        World.New();
        GameManager.Instance.Eye_Lense_Number = 2;
        GameManager.Instance.Head_Hair_Number = 4;
        var parts = Named("lens1", "lens2", "hair");
        // Scene9 has no field for this Image, so its name is what links them.
        var paint = World.Add<Image>(new GameObject("paint_image"));
        var scene = World.Add<Scene9>(new GameObject("scene"));
        scene.Eye_Lense1 = parts[0]; scene.Eye_Lense2 = parts[1]; scene.Hair_Head = parts[2];
        scene.colors = new[] { new Color32(0, 0, 0, 255), new Color32(255, 0, 0, 255) };
        Host.Frame();
        Assert.Equal("Lenses/2", SpriteOf(parts[1]));
        Assert.Equal("hairs/4", SpriteOf(parts[2]));
        // Change_Color(1) paints the image with colors[1], which is pure red.
        scene.Change_Color(1);
        Assert.Equal(1f, paint.color.r);
        Assert.Equal(0f, paint.color.g);
    }

    /// <summary>
    /// Builds a Scene_8 named Scene1 with two lenses, the hair and a tool panel whose target sits
    /// at (0,-4).
    /// </summary>
    static Scene_8 HairAndLensScene()
    {
        var parts = Named("lens1", "lens2", "hair");
        var scene = World.Add<Scene_8>(new GameObject("Scene1"));
        scene.Eye_Lense1 = parts[0]; scene.Eye_Lense2 = parts[1]; scene.Hair_Head = parts[2];
        scene.tool_panels = new GameObject("tools");
        scene.tool_panels_position = World.Sprite("tools in", 0, -4).transform;
        return scene;
    }

    [Fact]
    public void HairAndLensSceneMovesToolsInAndGathersTheGirlForTheNextScene()
    {
        World.New();
        GameManager.Instance.Eye_Lense_Number = 3;
        var scene = HairAndLensScene();
        World.Sprite("eye_shimmer").GetComponent<SpriteRenderer>().enabled = false;
        var next = World.Add<tk2dButton>(World.Sprite("next"));
        next.targetObject = scene.gameObject;
        next.ActionDown = "Next_Button";
        var girl = new GameObject("MakeUp_Girl");
        var pieces = Named("Scene_9_Object", "Scene_10_Object", "Scene_10.5_Object", "Scene_11_Object", "Scene_12_Object", "Girl");
        Host.Frame();
        Assert.Equal("Lenses/3", SpriteOf(scene.Eye_Lense1));
        // Within 2.1 s the tool panel slides to its target.
        Host.Run(2.1f);
        Is.At(scene.tool_panels, 0, -4);
        scene.Eye_Shimmer_Func();
        Assert.True(GameObject.Find("eye_shimmer").GetComponent<SpriteRenderer>().enabled);

        // Next disables the button and parents the five scene objects and Girl under MakeUp_Girl.
        // It then sets load_scene_number to 9 and loads scene 0. A second press loads nothing more
        // because the button is off.
        next.gameObject.SendMessage("OnMouseDown");
        Assert.False(next.enabled);
        foreach (var piece in pieces) Assert.Same(girl.transform, piece.transform.parent);
        Assert.Equal(9, GameManager.Instance.load_scene_number);
        Assert.Equal("load scene 0", Host.Log[Host.Log.Count - 1]);
        next.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(1, World.Logged("load scene 0"));
    }

    [Fact]
    public void StoredValueGoesToHairOrLensAsHelpStoreValueSays()
    {
        World.New();
        var scene = HairAndLensScene();
        Host.Frame();
        // help_store_value 0 sends the value to hair and 1 sends it to the lens; with 2 the 8
        // lands in neither, so 6 and 7 remain.
        GameManager.Instance.help_store_value = 0;
        scene.Store_GameManager_Values(6);
        GameManager.Instance.help_store_value = 1;
        scene.Store_GameManager_Values(7);
        GameManager.Instance.help_store_value = 2;
        scene.Store_GameManager_Values(8);
        Assert.Equal(6, GameManager.Instance.Head_Hair_Number);
        Assert.Equal(7, GameManager.Instance.Eye_Lense_Number);
    }

    [Fact]
    public void DressSceneHoldsTheGirlOnTheCanvasAndMovesOn()
    {
        World.New();
        var canvas = new GameObject("Canvas");
        canvas.transform.localScale = new Vector3(0.01f, 0.01f, 1f);
        var girl = new GameObject("MakeUp_Girl");
        var hair = World.Sprite("girl_hair");
        var back = World.Add<tk2dButton>(World.Sprite("back_button"));
        var finalGirl = new GameObject("Final_Girl");
        var girl9 = new GameObject("Girl_9");
        var scene = World.Add<scene14>(new GameObject("scene"));
        back.targetObject = scene.gameObject;
        back.ActionDown = "back_button";
        // On its first frame scene14 parents MakeUp_Girl to Canvas at local x -16.8 and local
        // scale 19.83399.
        Host.Frame();
        Assert.Same(canvas.transform, girl.transform.parent);
        Is.Near(-16.8f, girl.transform.localPosition.x);
        Is.Near(19.83399f, girl.transform.localScale.x);
        scene.Hair_Change(3);
        Assert.Equal("hairs/3", SpriteOf(hair));

        // back_button disables the button, unparents the girl and loads Scene8 by name.
        // next_button moves the girl and Girl_9 under Final_Girl, stores 10 and loads scene 0.
        back.gameObject.SendMessage("OnMouseDown");
        Assert.False(back.enabled);
        Assert.Null(girl.transform.parent);
        Assert.Contains("load scene Scene8", Host.Log);
        scene.gameObject.SendMessage("next_button");
        Assert.Same(finalGirl.transform, girl.transform.parent);
        Assert.Same(finalGirl.transform, girl9.transform.parent);
        Assert.Equal(10, GameManager.Instance.load_scene_number);
        Assert.Equal("load scene 0", Host.Log[Host.Log.Count - 1]);
    }

    [Fact]
    public void FinalDressSceneLaysOutTheEndScreenAndPlacesTheGirlsAfterFiveSeconds()
    {
        World.New();
        var finalGirl = new GameObject("Final_Girl");
        var canvas = new GameObject("Canvas");
        // scene10 looks these objects up by name; the indices used below follow this order.
        var named = Named("Button_Grid", "next_button (1)", "back_button (2)", "back_button (1)", "bottom-bar", "Active_Deactive",
            "next_button", "back_button", "MakeUp_Girl", "Girl_9", "Home", "Replay", "more_game", "Male");
        var scene = World.Add<scene10>(new GameObject("scene"));
        scene.Loading_Bar = new GameObject("loading");
        scene.Loading_Bar.SetActive(false);
        Host.Frame();
        // The first frame places Final_Girl at (-7,0).
        Is.At(finalGirl, -7, 0);

        // next_button shows the loading bar, moves both small buttons to (5.16,4.58), parents
        // MakeUp_Girl to Canvas, shrinks more_game to 0.7 and shows an ad. After five seconds the
        // bar hides, Male sits at (1.4,0.32) and Girl_9 at local x -110.
        scene.gameObject.SendMessage("next_button");
        Assert.True(scene.Loading_Bar.activeSelf);
        Is.At(named[1], 5.16f, 4.58f);
        Is.At(named[2], 5.16f, 4.58f);
        Assert.Same(canvas.transform, named[8].transform.parent);
        Is.Near(0.7f, named[12].transform.localScale.x);
        Assert.Contains("ad: unity ad", Host.Log);
        Host.Run(5.1f);
        Assert.False(scene.Loading_Bar.activeSelf);
        Is.At(named[13], 1.4f, 0.32f);
        Is.Near(-110f, named[9].transform.localPosition.x);
    }

    [Fact]
    public void FinalCelebrationPlaysInTurnAndBringsUpTheRatePopUp()
    {
        World.New();
        var final = World.Add<Final_Scene>(new GameObject("final"));
        final.Ui_Process = new GameObject("ui");
        final.Old_Process = new GameObject("old");
        final.character = World.Sprite("girl", -8, 0);
        final.character_position1 = World.Sprite("p1", -5, 0);
        final.character_position2 = World.Sprite("p2", 0, 0);
        final.rate_us_popup = World.Sprite("rate");
        final.rate_us_popup.transform.localScale = Vector3.zero;
        final.yahwithclapping = World.Add<AudioSource>(new GameObject("yah"));
        final.goodjob = World.Add<AudioSource>(new GameObject("good"));
        final.Particles4 = World.Prefab("star");
        final.Particles4_position1 = final.Particles4_position2 = final.Particles4_position3 = final.Particles4_position4 =
            final.Particles4_position5 = final.Particles4_position6 = final.Particles4_position7 = World.Sprite("sky", 0, 3);
        // Until Final_Scene_Process runs, the old process stays shown and the UI stays hidden.
        Host.Frame();
        Assert.True(final.Old_Process.activeSelf);
        Assert.False(final.Ui_Process.activeSelf);

        // The character moves first to p1 at x -5 and then to p2 at x 0, and the cheer plays on
        // arrival. By 3.7 s good-job has followed with seven stars and an ad. By 6.8 s the rate
        // pop-up is full size, and Not_Rate_Me shrinks it back.
        final.gameObject.SendMessage("Final_Scene_Process");
        Assert.True(final.Ui_Process.activeSelf);
        Assert.False(final.Old_Process.activeSelf);
        Host.Run(0.08f);
        Is.At(final.character, -5, 0);
        Host.Run(1.1f);
        Is.At(final.character, 0, 0);
        Assert.True(final.yahwithclapping.isPlaying);
        Assert.False(final.goodjob.isPlaying);
        Host.Run(2.5f);
        Assert.True(final.goodjob.isPlaying);
        Assert.Equal(7, World.Clones("star"));
        Assert.Contains("ad: chartboost", Host.Log);
        Host.Run(3.1f);
        Is.Near(1f, final.rate_us_popup.transform.localScale.x);
        final.gameObject.SendMessage("Not_Rate_Me");
        Host.Run(1.1f);
        Is.Near(0f, final.rate_us_popup.transform.localScale.x);
    }

    [Fact]
    public void BowlResultColoursItsLayersAndCallsTheFinalFunction()
    {
        World.New();
        var bowl = World.Add<Result_img>(World.Sprite("Bowl"));
        bowl.enabled = false;
        bowl.color0 = new[] { World.Sprite("raw") };
        bowl.color1 = new[] { World.Sprite("fried") };
        var at0 = World.Add<Color0_Color1>(bowl.color0[0]);
        at0.enabled = false;
        var at1 = World.Add<Color0_Color1>(bowl.color1[0]);
        at1.enabled = false;
        // With direct1_itween0 at 0 this layer fades by tween to alpha 0.5 over Itween_time; the
        // color0 layer with default settings drops to 0 within two frames.
        at1.direct1_itween0 = 0;
        at1.alpha = 0.5f;
        at1.Itween_time = 1f;
        bowl.tool_fix_sound = new AudioClip { name = "fix" };
        bowl.targetObject = World.Add<ExitApplicatoin>(new GameObject("receiver")).gameObject;
        bowl.final_Function = "ApplicationQuit1";
        bowl.time_to_Call_function = 1.5f;
        bowl.Particles = World.Prefab("steam");
        var fry = World.Add<Scene_Fry>(new GameObject("scene"));
        Host.Frame();

        // Function1 on Scene_Fry starts the bowl: color0 layers go clear and lose their
        // Color0_Color1, and the fix sound plays.
        fry.Function1();
        Host.Frame();
        Host.Frame();
        Assert.Equal(0f, bowl.color0[0].GetComponent<SpriteRenderer>().color.a);
        Assert.Null(bowl.color0[0].GetComponent<Color0_Color1>());
        Assert.Contains("sound fix", Host.Log);
        // The tweened layer finishes and loses its component by 1.1 s; final_Function is called
        // between 1.1 and 1.6 s, and steam appears once.
        Host.Run(1.1f);
        Is.Near(0.5f, bowl.color1[0].GetComponent<SpriteRenderer>().color.a);
        Assert.Null(bowl.color1[0].GetComponent<Color0_Color1>());
        Assert.DoesNotContain("quit", Host.Log);
        Host.Run(0.5f);
        Assert.Contains("quit", Host.Log);
        Assert.Equal(1, World.Clones("steam"));
    }

    [Fact]
    public void PickerShowsItsSpritesAndTellsTheTarget()
    {
        World.New();
        var panel = World.Add<SetActiveAndDeAective>(new GameObject("panel"));
        panel.Particles = World.Prefab("glow");
        var choices = new[] { World.Child(panel.gameObject, "choice0"), World.Child(panel.gameObject, "choice1") };
        var shown = World.Sprite("dress");
        var detail = World.Child(shown, "detail");
        var picker = World.Add<Sprite_Change_Best>(new GameObject("picker"));
        picker.sprite_change = shown;
        picker.folder_name = "dresses";
        picker.floder_name1 = "details";
        picker.Particles = World.Prefab("puff");
        picker.targetObject = panel.gameObject;
        picker.function_name = "Active_Deactive";
        // With call_start1_not2 at 1 the picker applies index 0 on its first frame. This also sets
        // the child detail from floder_name1 and tells the panel, which shows choice0.
        picker.call_start1_not2 = 1;
        Host.Frame();
        Assert.Equal("dresses/0", SpriteOf(shown));
        Assert.Equal("details/0", SpriteOf(detail));
        Assert.Equal(1, World.Clones("puff"));
        Assert.True(choices[0].activeSelf);
        Assert.False(choices[1].activeSelf);

        // Sprite_Change(1) loads index 1, stores 1 in help_store_value and makes the panel show
        // choice1. An index with no matching child, such as 5, hides both choices and is still
        // stored.
        picker.Sprite_Change(1);
        Assert.Equal("dresses/1", SpriteOf(shown));
        Assert.Equal(1, GameManager.Instance.help_store_value);
        Assert.True(choices[1].activeSelf);
        Assert.False(choices[0].activeSelf);
        panel.Active_Deactive(5);
        Assert.False(choices[0].activeSelf || choices[1].activeSelf);
        Assert.Equal(5, GameManager.Instance.help_store_value);
        // Three glow clones appear, one for each time the panel's function is called.
        Assert.Equal(3, World.Clones("glow"));
    }

    [Fact]
    public void ImagePickerAndBarsLoadTheirImages()
    {
        World.New();
        var shown = World.Add<Image>(new GameObject("shown"));
        shown.enabled = false;
        var picker = World.Add<Sprite_Change_Best1>(new GameObject("picker"));
        picker.sprite_change = shown.gameObject;
        picker.folder_name = "eyes";
        var bar = World.Add<Fill_Sub_bar>(new GameObject("bar"));
        bar.folder_Name = "icons";
        var bar1 = World.Add<Fill_Sub_bar1>(new GameObject("bar1"));
        bar1.folder_Name = "icons";
        foreach (var owner in new Component[] { bar, bar1 })
            for (int i = 0; i < 3; i++) World.Add<Image>(World.Child(owner.gameObject, "slot" + i));
        // The Image stays disabled until a sprite is chosen.
        Host.Frame();
        Assert.False(shown.enabled);
        picker.Sprite_Change(2);
        Assert.True(shown.enabled);
        Assert.Equal("eyes/2", shown.sprite.name);
        // Fill_Sub_bar numbers its slots from 0 (icons/0 to icons/2), while Fill_Sub_bar1 numbers
        // them from 1 (icons/1 to icons/3).
        Assert.Equal("icons/0", bar.transform.GetChild(0).GetComponent<Image>().sprite.name);
        Assert.Equal("icons/2", bar.transform.GetChild(2).GetComponent<Image>().sprite.name);
        Assert.Equal("icons/1", bar1.transform.GetChild(0).GetComponent<Image>().sprite.name);
        Assert.Equal("icons/3", bar1.transform.GetChild(2).GetComponent<Image>().sprite.name);
    }
}
