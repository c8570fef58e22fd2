using System;
using UnityEngine;

/// <summary>
/// The host's part that the engine would do from a scene file: building objects, wiring them, and
/// feeding touches between frames.
/// </summary>
public static class Host
{
    public static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", bool active = true)
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.transform.parent = parent?.transform;
        go.SetActive(active);
        return go;
    }

    /// <summary>An object with a 1 x 1 touch box at (x, y).</summary>
    public static GameObject Button(string name, float x, float y, GameObject parent = null, bool active = true)
    {
        GameObject go = Make(name, parent, active: active);
        go.transform.position = new Vector3(x, y, 0);
        go.AddComponent<Collider2D>();
        return go;
    }

    public static T Add<T>(GameObject go, Action<T> wire = null) where T : Component
    {
        T component = go.AddComponent<T>();
        wire?.Invoke(component);
        return component;
    }

    public static GameObject[] Many(string name, int count, GameObject parent = null, string tag = "Untagged", bool active = true)
    {
        GameObject[] objects = new GameObject[count];
        for (int i = 0; i < count; i++)
            objects[i] = Make(name, parent, tag, active);
        return objects;
    }

    /// <summary>The camera and the sound objects the scripts look up by name.</summary>
    public static void Basics()
    {
        Add<Camera>(Make("Main Camera", tag: "MainCamera"));
        foreach (string name in new[] { "ClickObj", "EatSound", "CoinSound" })
            Add<AudioSource>(Make(name));
    }

    /// <summary>A finger down at (x, y) for one frame, then lifted the next.</summary>
    public static void Tap(float x, float y)
    {
        Input.touch = new Touch { position = new Vector2(x, y), phase = TouchPhase.Began };
        Engine.Step(0.02f);
        Input.touch = new Touch { position = new Vector2(x, y), phase = TouchPhase.Ended };
        Engine.Step(0.02f);
    }

    /// <summary>Steps frames of 0.1 s until the condition holds or the seconds run out.</summary>
    public static bool RunUntil(Func<bool> condition, float seconds)
    {
        for (float t = 0; t < seconds && !condition(); t += 0.1f)
            Engine.Step(0.1f);
        return condition();
    }
}
