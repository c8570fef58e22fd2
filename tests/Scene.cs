using UnityEngine;
using Xunit;

// Game state is static (AppController, PlayerPrefs, the scene), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh run of the app: an empty scene and initial state.</summary>
public abstract class Scene : System.IDisposable
{
    protected Scene()
    {
        Engine.Clear();
    }

    /// <summary>A script that threw fails the test.</summary>
    public void Dispose()
    {
        Assert.Empty(Engine.errors);
    }

    /// <summary>Frames of 0.6 s: the game's one-second clocks (StarsTimer, LoadTimer, Timer) tick
    /// once every three of them.</summary>
    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Step(0.6f);
    }

    protected static void Ticks(int seconds)
    {
        Frames(3 * seconds);
    }
}
