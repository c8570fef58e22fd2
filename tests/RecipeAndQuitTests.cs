/*
 * Checks recipe-book paging, both by a raw touch and by a direct NextBack call, together with
 * MobileExit's rule that two Escape presses within a second quit the app and the GameEndEvents
 * confirm path that quits on its own.
 */
using UnityEngine;
using Xunit;

public class RecipeAndQuitTests : Scene
{
    [Fact]
    public void RecipeBookShowsTheNextPageAndHidesTheLast()
    {
        Host.Basics();
        GameObject first = Host.Make("Page1"), second = Host.Make("Page2", active: false), third = Host.Make("Page3", active: false);
        GameObject next = Host.Button("Next", 0, 0, first);
        Host.Add<RecipeeButtons>(next, r => { r.Next = second; r.Back = first; });
        RecipeeButtons flip = Host.Add<RecipeeButtons>(Host.Make("Flip", second), r => { r.Next = third; r.Back = second; });
        Engine.Step(0.1f);
        // A raw Began touch at the origin is used instead of Host.Tap. The pressed Next button is
        // left scaled to 0.9 on x.
        Input.touch = new Touch { position = new Vector2(0, 0), phase = TouchPhase.Began };
        Engine.Step(0.1f);
        Assert.True(second.activeSelf && !first.activeSelf);
        Assert.Equal(0.9f, next.transform.localScale.x);

        flip.NextBack();
        Assert.True(third.activeSelf && !second.activeSelf);
    }

    /// <summary>
    /// Presses Escape once, then advances time in 0.1 s frames until about secondsAfter has passed.
    /// </summary>
    static void Escape(float secondsAfter)
    {
        Input.keyDown = KeyCode.Escape;
        for (float t = 0; t < secondsAfter; t += 0.1f)
            Engine.Step(0.1f);
    }

    [Fact]
    public void TwoEscapesWithinOneSecondQuitAndOneDoesNot()
    {
        Host.Add<MobileExit>(Host.Make("Exit"));
        // The first press followed by half a second does not quit. A second press inside that
        // second does.
        Escape(0.5f);
        Assert.False(Application.quitRequested);
        Escape(0.1f);
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void EscapesMoreThanASecondApartDoNotQuitButConfirmDoes()
    {
        Host.Add<MobileExit>(Host.Make("Exit"));
        // Presses 1.5 s apart never pair up, so nothing quits. Confirm on a GameEndEvents requests
        // the quit directly.
        Escape(1.5f);
        Escape(1.5f);
        Assert.False(Application.quitRequested);
        Host.Add<GameEndEvents>(Host.Make("End")).Confirm();
        Assert.True(Application.quitRequested);
    }
}
