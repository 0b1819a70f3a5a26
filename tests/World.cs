using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds a fresh scene as the engine would: an empty world, a new GameManager and a main camera.</summary>
static class World
{
    public static void New()
    {
        Host.Reset();
        typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>().transform.position = new Vector3(0f, 0f, -10f);
    }

    /// <summary>An object with a SpriteRenderer at (x, y), scaled to w by h: its bounds are that rectangle.</summary>
    public static GameObject Sprite(string name, float x = 0f, float y = 0f, float w = 1f, float h = 1f)
    {
        var o = new GameObject(name);
        o.AddComponent<SpriteRenderer>();
        o.transform.position = new Vector3(x, y, 0f);
        o.transform.localScale = new Vector3(w, h, 1f);
        return o;
    }

    /// <summary>An inactive object with a renderer, kept to be copied, as a scene keeps a prefab.</summary>
    public static GameObject Prefab(string name)
    {
        var o = Sprite(name);
        o.SetActive(false);
        return o;
    }

    public static T Add<T>(GameObject o) where T : Component { return o.AddComponent<T>(); }

    public static GameObject Child(GameObject parent, string name)
    {
        var c = Sprite(name);
        c.transform.parent = parent.transform;
        return c;
    }

    /// <summary>Puts the pointer over world point (x, y): 800 by 600 screen, camera at the origin.</summary>
    public static void Point(float x, float y) { Input.mousePosition = new Vector3(400f + 60f * x, 300f + 60f * y, 0f); }

    /// <summary>How many active copies of the prefab there are.</summary>
    public static int Clones(string prefabName)
    {
        var found = new System.Collections.Generic.List<GameObject>();
        for (GameObject o; (o = GameObject.Find(prefabName + "(Clone)")) != null; o.name = "counted") found.Add(o);
        foreach (var o in found) o.name = prefabName + "(Clone)";
        return found.Count;
    }

    public static int Logged(string line) { return Host.Log.Count(l => l == line); }
}

static class Is
{
    public static void At(GameObject o, float x, float y)
    {
        var p = o.transform.position;
        Assert.True(Mathf.Abs(p.x - x) < 0.01f && Mathf.Abs(p.y - y) < 0.01f, o.name + " is at " + p);
    }

    public static void Near(float expected, float actual) { Assert.InRange(actual, expected - 0.01f, expected + 0.01f); }
}
