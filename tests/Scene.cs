using UnityEngine;
using Xunit;

// Game state is static (AppController, PlayerPrefs, the scene), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh run of the app: an empty scene and initial state.</summary>
public abstract class Scene
{
    protected Scene()
    {
        Engine.Clear();
    }
}
