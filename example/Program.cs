// The start: does the engine's part for the main menu scene. It builds the scene's objects in code,
// runs frames until the intro has ended, presses the play button and prints what came of it.
using System;
using UnityEngine;

static class Program
{
    static void Main()
    {
        Host.Reset();
        // Camera.main finds this camera through the MainCamera tag, and ScreenToWorldPoint adds
        // the camera's -10 to a point's z.
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>().transform.position = new Vector3(0f, 0f, -10f);
        var title = new GameObject("title");
        title.transform.localScale = Vector3.zero;
        var buttons = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            buttons[i] = new GameObject("button " + i);
            buttons[i].transform.position = new Vector3(i * 2f - 2f, -2f, 0f);
        }
        var marker = new GameObject("marker");
        marker.SetActive(false);
        var particles = new GameObject("particles");
        particles.AddComponent<SpriteRenderer>();
        particles.SetActive(false);

        var menuObject = new GameObject("menu");
        var menu = menuObject.AddComponent<Main_Manue>();
        menu.title_name = title;
        menu.Arrays = buttons;
        menu.tempObjectUse = marker;
        menu.Particles1 = menu.Particles2 = menu.Particles3 = menu.Particles4 = particles;
        var play = buttons[0].AddComponent<tk2dButton>();
        play.targetObject = menuObject;
        play.ActionDown = "PlayGame";

        // This runs 650 frames of 0.02 s, so Time.time reads about 13 when the button is pressed
        // below.
        Host.Run(13f);
        // On the default 800 by 600 screen, Camera.main.ScreenToWorldPoint maps this point to
        // world (-2, -2), which is button 0's position: x = (280/800 - 0.5) * 10 * 800/600 = -2
        // and y = (180/600 - 0.5) * 10 = -2.
        Input.mousePosition = new Vector3(280f, 180f, 0f);
        // This goes to every script on button 0, and the only one is the tk2dButton added above;
        // with no receiver the call would log a "has no receiver" line instead.
        buttons[0].SendMessage("OnMouseDown");
        float pressedAt = Time.time;
        Host.Run(2f);

        foreach (var line in Host.Log) Console.WriteLine("log: " + line);
        Console.WriteLine("title scale: " + title.transform.localScale);
        for (int i = 0; i < 3; i++) Console.WriteLine("button " + i + " at " + buttons[i].transform.position);
        Console.WriteLine("pressed at " + pressedAt.ToString("0.00") + " s; scene loaded: " + Application.loadedLevel);
    }
}
