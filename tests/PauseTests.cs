/*
 * Drives the pause controls with simulated taps and frame steps, then checks the time scale, the
 * static paused flag and whether each popup is visible. Each test builds its own objects through
 * Host and steps the engine once before the first tap. The tests cover the dialog's pause, resume
 * and retry buttons, the home button, store-button and recipe-book pausing with the clocks they
 * hold back, and the guard that ignores pausing after game over.
 */
using UnityEngine;
using Xunit;

public class PauseTests : Scene
{
    [Fact]
    public void PauseResumeRetryAndHome()
    {
        Host.Basics();
        Application.loadedLevel = 2;
        Host.Add<GamePlaySound>(Host.Make("SoundObject"));
        GameObject dialog = Host.Make("PauseDialog", active: false);
        // The three dialog buttons sit at x = 0, 2 and 4 (2 * type) and share one dialog. The
        // first keeps its default btnType and pauses, the second (btnType 1) resumes, and the
        // third (btnType 2) retries.
        DialogBtns[] buttons = new DialogBtns[3];
        for (int type = 0; type <= 2; type++)
            buttons[type] = Host.Add<DialogBtns>(Host.Button("Dialog" + type, 2 * type, 0), d => d.PauseDialog = dialog);
        buttons[1].btnType = 1;
        buttons[2].btnType = 2;
        Engine.Step(0.1f);
        // Coins start at 50 so the retry can be seen to reset them to 0.
        AppController.Coins = 50;

        Host.Tap(0, 0);
        Assert.Equal(0, Time.timeScale);
        Assert.True(AppController.IsPaused && dialog.activeSelf);
        Host.Tap(2, 0);
        Assert.Equal(1, Time.timeScale);
        Assert.False(AppController.IsPaused || dialog.activeSelf);
        Host.Tap(0, 0);
        // The second resume calls ClickPlay directly instead of tapping, and must leave the same
        // state as the tapped resume.
        buttons[0].ClickPlay();
        Assert.Equal(1, Time.timeScale);
        Assert.False(AppController.IsPaused || dialog.activeSelf);

        Host.Tap(0, 0);
        // Tapping x = 4 is the retry button. It keeps level 2 loaded, removes the sound object,
        // clears AudioBegin and Coins, and leaves the game running at normal speed.
        Host.Tap(4, 0);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Null(GameObject.Find("SoundObject"));
        Assert.False(GamePlaySound.AudioBegin);
        Assert.Equal(0, AppController.Coins);
        Assert.False(AppController.IsPaused);
        Assert.Equal(1, Time.timeScale);

        Host.Basics();
        // A second setup in the same test builds a Home button (btnType 3) carrying its own
        // AudioSource. Tapping it loads level 1.
        Host.Add<AudioSource>(Host.Add<DialogBtns>(Host.Button("Home", 0, 0), d => d.btnType = 3).gameObject);
        Engine.Step(0.1f);
        Host.Tap(0, 0);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void RetryDuringAMakeStartsTheNewRoundReadyForIngredients()
    {
        new Round();
        Application.loadedLevel = 2;
        Host.Add<DialogBtns>(Host.Button("Retry", 6, 3), d => d.btnType = 2);
        Engine.Step(0.1f);
        Host.Tap(Round.MakeX, Round.ButtonY);
        // The retry at (6, 3) is tapped while a make is underway. The Round built afterwards must
        // still accept a cone tap and show its first cone slot.
        Host.Tap(6, 3);
        Round round = new Round();
        Host.Tap(Round.ConeX, Round.ButtonY);
        Assert.True(round.ConeSlots[0].activeSelf);
    }

    [Fact]
    public void PauseFreezesTheClocksUntilResumed()
    {
        Host.Basics();
        // At telephone tier 3 the Type 0 LoadTimer adds ten cones every second, which is three 0.6
        // s frames.
        AppController.Telephone = 3;
        GameObject popup = Host.Make("PausePopup", active: false), timed = Host.Make("Timed", active: false);
        Host.Add<StoreBTns>(Host.Button("Pause", 0, 0), b => { b.btnType = 2; b.Type = 15; b.RespectivePopup = popup; });
        Host.Add<StoreBTns>(Host.Button("Resume", 2, 0, popup), b => { b.btnType = 3; b.RespectivePopup = popup; });
        Host.Add<LoadTimer>(timed, l => l.Type = 0);
        Engine.Step(0.1f);

        Host.Tap(0, 0);
        Assert.Equal(0, Time.timeScale);
        Assert.True(AppController.IsPaused && popup.activeSelf);
        // Pausing also plays the click sound on ClickObj.
        Assert.True(GameObject.Find("ClickObj").GetComponent<AudioSource>().isPlaying);
        timed.SetActive(true);
        // Ten frames pass while paused and Cone1 stays at 10. After resuming, three frames (one
        // tier-3 interval) raise it by ten to 20.
        Frames(10);
        Assert.Equal(10, AppController.Cone1);

        Host.Tap(2, 0);
        Assert.Equal(1, Time.timeScale);
        Assert.False(AppController.IsPaused || popup.activeSelf);
        Frames(3);
        Assert.Equal(20, AppController.Cone1);

        // The recipe book pauses without stopping time; the clocks wait for it to close.
        GameObject recipes = Host.Make("Recipes", active: false), order = Host.Make("Order", active: false);
        GameObject[] stars = Host.Many("Star", 3, order);
        Host.Add<StarsTimer>(order, t => { t.Type = 1; t.Stars = stars; });
        Host.Add<RecipeeButtons>(Host.Button("RecipePause", 4, 0), r => { r.btnType = 1; r.Next = recipes; });
        Host.Tap(4, 0);
        timed.SetActive(true);
        order.SetActive(true);
        // The recipe book is open for 25 seconds. Cone1 stays at 20 and the first star of the Type
        // 1 StarsTimer is still shown.
        Ticks(25);
        Assert.Equal(20, AppController.Cone1);
        Assert.True(stars[0].activeSelf);
        // Back closes the recipes. Twenty seconds later the restock has run (Cone1 is 30) and the
        // first star has been hidden.
        Host.Add<GameEndEvents>(Host.Make("End"), g => g.popup = recipes).Back();
        Ticks(20);
        Assert.Equal(30, AppController.Cone1);
        Assert.False(stars[0].activeSelf);
    }

    [Fact]
    public void PauseButtonsDoNothingAfterGameOverAndBackLeavesThePause()
    {
        Host.Basics();
        GameObject popup = Host.Make("PausePopup", active: false), recipes = Host.Make("Recipes", active: false);
        Host.Add<StoreBTns>(Host.Button("Pause", 0, 0), b => { b.btnType = 2; b.RespectivePopup = popup; });
        Host.Add<RecipeeButtons>(Host.Button("RecipePause", 2, 0), r => { r.btnType = 1; r.Next = recipes; });
        GameEndEvents back = Host.Add<GameEndEvents>(Host.Make("End"), g => g.popup = recipes);
        Engine.Step(0.1f);
        // With GameOver set, neither the store pause nor the recipe pause opens anything or stops
        // time.
        AppController.GameOver = true;
        Host.Tap(0, 0);
        Host.Tap(2, 0);
        Assert.False(AppController.IsPaused || popup.activeSelf || recipes.activeSelf);
        Assert.Equal(1, Time.timeScale);

        AppController.GameOver = false;
        Host.Tap(2, 0);
        Assert.True(AppController.IsPaused && recipes.activeSelf);
        // The time scale is forced to 0 before Back so the test can show that Back itself restores
        // it to 1 along with clearing the pause.
        Time.timeScale = 0;
        back.Back();
        Assert.False(AppController.IsPaused || recipes.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }
}
