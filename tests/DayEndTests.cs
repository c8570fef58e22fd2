/*
 * Checks the end of a day: the Timer closing the day after 180 seconds and waiting while counters
 * are busy, BackToMainEvents judging coins against the target, and the Next and day-list dialog
 * buttons. The constructor builds the objects every test shares: sound object, win and lose
 * popups, pause button, home, collide and three inactive counters. Timer() wires a Timer to these
 * shared objects. Outcomes are read from AppController statics, PlayerPrefs and Time.timeScale.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DayEndTests : Scene
{
    GameObject won, lost, pauseButton, home, collide;
    GameObject[] counters;

    public DayEndTests()
    {
        Host.Basics();
        // Level 2 is the gameplay scene; the Next button is expected to reload it.
        Application.loadedLevel = 2;
        Host.Add<GamePlaySound>(Host.Make("SoundObject"));
        won = Host.Make("Congrates", active: false);
        lost = Host.Make("GameOver", active: false);
        pauseButton = Host.Make("PauseBtn");
        home = Host.Make("Home");
        collide = Host.Make("Collide");
        // counters[0], [1] and [2] become the Timer's Positions, Coins and Eating; the second test
        // shows an active one holding the day open.
        counters = Host.Many("Counter", 3, active: false);
    }

    Timer Timer()
    {
        return Host.Add<Timer>(Host.Make("Timer"), t =>
        {
            t.PauseBtn = pauseButton; t.GameOver = lost; t.Congrates = won; t.Shapes = Host.Make("Shapes"); t.character = Host.Make("Character");
            t.Bar = Host.Add<Image>(Host.Make("Bar")); t.Shutter = Host.Make("Shutter", active: false); t.StorePop = Host.Make("Store"); t.RecipeePop = Host.Make("Recipes");
            t.texts = Host.Many("Text", 2); t.GameOverTexts = Host.Many("Result", 3, active: false); t.CharacterScriptObj = Host.Make("Characters");
            t.Closed_Shutter = Host.Many("Closed", 2, active: false); t.Positions = new[] { counters[0] }; t.Coins = new[] { counters[1] }; t.Eating = new[] { counters[2] };
        });
    }

    [Fact]
    public void DayEndsAfter180SecondsAndKeepsTheBestScoreOfTheDayPlayed()
    {
        // Day 1 of two unlocked days, with 400 coins against a 350 target, so the day should be
        // won.
        AppController.Levels = 2;
        AppController.SelectedLevels = 1;
        AppController.TargetCoins = 350;
        AppController.Coins = 400;
        AppController.TotalCoins = 900;
        Timer timer = Timer();
        Host.Add<DialogBtns>(Host.Button("Next", 0, 0, won), d => d.btnType = 4);
        Host.Add<DialogBtns>(Host.Button("DayList", 2, 0, won), d => { d.btnType = 5; d.DaysPopup = Host.Make("Days"); d.Texts = timer.GameOverTexts; });
        GameObject recipes = Host.Make("RecipeBook", active: false);
        Host.Add<RecipeeButtons>(Host.Button("RecipePause", 4, 0), r => { r.btnType = 1; r.Next = recipes; });
        // Opens the recipe book from the pause button at (4, 0); the 10 ticks spent there are not
        // expected to count toward the day.
        Host.Tap(4, 0);
        Ticks(10);
        Host.Add<GameEndEvents>(Host.Make("End"), g => g.popup = recipes).Back();
        Ticks(179);
        // The day has not ended 179 ticks after Back but has ended by 181, which puts the 180 s
        // mark between them.
        Assert.False(AppController.Congrates || won.activeSelf);
        Ticks(2);
        Assert.True(AppController.Congrates && won.activeSelf);
        Assert.False(lost.activeSelf || pauseButton.activeSelf);
        // The score is saved under the selected day, here Score1; Score2 stays unset.
        Assert.Equal(400, PlayerPrefs.GetInt("Score1"));
        Assert.Equal(0, PlayerPrefs.GetInt("Score2"));
        Assert.Equal(900, PlayerPrefs.GetInt("TotalScore"));
        // At day end the gameplay sound object is removed and time is frozen.
        Assert.Null(GameObject.Find("SoundObject"));
        Assert.Equal(0, Time.timeScale);

        // The day-list button on the win popup must leave GameOver false and hide all result
        // texts.
        Host.Tap(2, 0);
        Frames(1);
        Assert.False(AppController.GameOver || lost.activeSelf);
        Assert.DoesNotContain(timer.GameOverTexts, t => t.activeSelf);
        Host.Tap(0, 0);
        // Day 1 is not the highest unlocked day, so Next leaves Levels at 2, resets coins,
        // restores time and reloads level 2.
        Assert.Equal(2, AppController.Levels);
        Assert.Equal(1, AppController.SelectedLevels);
        Assert.Equal(0, AppController.Coins);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void TimerWaitsForBusyCountersAndALowDayIsLost()
    {
        Timer();
        // An active coin counter keeps the day from ending even after 185 ticks.
        counters[1].SetActive(true);
        Ticks(185);
        Assert.False(AppController.GameOver || lost.activeSelf);
        counters[1].SetActive(false);
        Frames(1);
        // One frame after the counter clears the day ends, and with no coins earned here it is
        // lost.
        Assert.True(AppController.GameOver && lost.activeSelf);
        Assert.False(won.activeSelf);
        Assert.Null(GameObject.Find("SoundObject"));
    }

    [Fact]
    public void BackToMainWinsAtExactlyTheTargetSavesOnlyABetterScoreAndLosesBelow()
    {
        AppController.Levels = 3;
        AppController.SelectedLevels = 1;
        BackToMainEvents end = Host.Add<BackToMainEvents>(Host.Make("End"), b =>
        {
            b.Type = 1; b.GameOver = lost; b.Congrates = won; b.Shapes = Host.Make("Shapes"); b.character = Host.Make("Character"); b.Shutter = Host.Make("Shutter");
            b.StorePop = Host.Make("Store"); b.RecipeePop = Host.Make("Recipes"); b.texts = Host.Many("Text", 2); b.GameOverTexts = Host.Many("Result", 3);
            b.CharacterScriptObj = Host.Make("Characters"); b.Closed_Shutter = Host.Many("Closed", 2); b.ParentPop = Host.Make("Pop"); b.BtnHome = home; b.CollideObj = collide;
        });
        // Pass one wins with 320 and saves it; pass two wins with 300 but Score1 keeps the better
        // 320.
        foreach ((int coins, int best) in new[] { (320, 320), (300, 320) })
        {
            // Reset clears the AppController state between passes so each assertion reflects only
            // that Click.
            AppController.Reset();
            AppController.Coins = coins;
            end.Click();
            Assert.True(AppController.Congrates && won.activeSelf);
            Assert.Equal(best, PlayerPrefs.GetInt("Score1"));
        }
        // Nothing is written for day 3 even though Levels is 3, because scores go by
        // SelectedLevels.
        Assert.Equal(0, PlayerPrefs.GetInt("Score3"));
        Assert.False(home.activeSelf || collide.activeSelf);
        Assert.Equal(0, Time.timeScale);

        AppController.Reset();
        // 299 is expected to lose, so 300 is the lowest winning total here.
        AppController.Coins = 299;
        end.Click();
        Assert.True(AppController.GameOver && lost.activeSelf);
    }

    [Fact]
    public void NextUnlocksOnlyFromTheHighestDayUpToSixtyAndDaysOpensTheDayList()
    {
        // From day 1, the highest day, Next unlocks day 2 (step 1). At day 60 nothing changes
        // (step 0).
        foreach ((int day, int levels) in new[] { (1, 2), (60, 60) })
        {
            AppController.Levels = AppController.SelectedLevels = day;
            // Target and payout are read before the tap so the expected values are relative: one
            // step adds 5 to ScoreToIncrease and 150 to TargetCoins.
            int target = AppController.TargetCoins, payout = AppController.ScoreToIncrease, step = levels - day;
            Host.Add<DialogBtns>(Host.Button("Next", 0, 0), d => d.btnType = 4);
            Engine.Step(0.1f);
            Host.Tap(0, 0);
            Assert.Equal(levels, AppController.Levels);
            Assert.Equal(levels, AppController.SelectedLevels);
            Assert.Equal(payout + 5 * step, AppController.ScoreToIncrease);
            Assert.Equal(target + 150 * step, AppController.TargetCoins);
            Host.Basics();
        }
        // The saved Levels comes from the first pass; the day-60 pass does not change it.
        Assert.Equal(2, PlayerPrefs.GetInt("Levels"));

        GameObject days = Host.Make("Days", active: false);
        GameObject[] texts = Host.Many("Text", 3);
        Host.Add<DialogBtns>(Host.Button("DayList", 0, 0), d => { d.btnType = 5; d.DaysPopup = days; d.Texts = texts; });
        Engine.Step(0.1f);
        AppController.Coins = 80;
        Host.Tap(0, 0);
        Assert.True(days.activeSelf);
        Assert.DoesNotContain(texts, t => t.activeSelf);
        // Opening the day list also clears the 80 coins.
        Assert.Equal(0, AppController.Coins);
    }
}
