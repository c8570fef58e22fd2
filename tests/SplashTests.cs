/*
 * Checks that loading waits through five one-second frames, loads level 1 on the sixth, and
 * removes the splash object.
 */
using UnityEngine;
using Xunit;

public class SplashTests : Scene
{
    [Fact]
    public void SplashLoadsTheMenuAfterSixSecondsAndNotBefore()
    {
        Host.Add<loading>(Host.Make("Splash"));
        for (int i = 0; i < 5; i++)
            Engine.Step(1);
        Assert.Equal(0, Application.loadedLevel);
        Engine.Step(1);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Null(GameObject.Find("Splash"));
    }
}
