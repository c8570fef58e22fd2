/*
 * Checks the start of a day: StartGame refilling stock, setting the coin target and choosing which
 * texts show, the tutorial pages, the start button that opens play, and SkipTutorial with the
 * tutorial's first tap. Tutorial() builds a root with two page buttons at the same point, the
 * second inactive, so the same tap at (0, 0) reaches whichever page is active. Later levels are
 * expected to skip the tutorial and show play at once.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelStartTests : Scene
{
    GameObject tutorial, play, hud;

    /// <summary>The tutorial root (StartTutorial 0) with two pages: next (1) and end (2).</summary>
    GameObject[] Tutorial()
    {
        tutorial = Host.Make("Tutorial");
        play = Host.Make("Play", active: false);
        hud = Host.Make("Hud", active: false);
        Host.Add<StartTutorial>(tutorial, t => { t.btnType = 0; t.NextObject = play; t.Texts = hud; });
        // Page2 starts inactive, so the first tap reaches only Page1.
        GameObject last = Host.Button("Page2", 0, 0, tutorial, false);
        Host.Add<StartTutorial>(last, t => { t.btnType = 2; t.NextObject = play; t.Texts = hud; t.Parent = tutorial; });
        GameObject first = Host.Button("Page1", 0, 0, tutorial);
        Host.Add<AudioSource>(first);
        // Page1's NextObject is Page2; tapping it swaps the two pages.
        Host.Add<StartTutorial>(first, t => { t.btnType = 1; t.NextObject = last; });
        return new[] { first, last };
    }

    [Fact]
    public void LevelOneRefillsStockSetsTheTargetAndRunsTheTutorial()
    {
        Host.Basics();
        Host.Add<GamePlaySound>(Host.Make("SoundObject"));
        // Cone1 is zeroed first so the refill to 10 can be seen.
        AppController.Cone1 = 0;
        GameObject[] texts = Host.Many("Text", 2);
        Host.Add<StartGame>(Host.Make("LevelStart"), s => { s.btnType = 1; s.Texts = texts; });
        GameObject[] pages = Tutorial();
        Engine.Step(0.1f);
        Assert.Equal(10, AppController.Cone1);
        Assert.Equal(350, AppController.TargetCoins);
        // Level one shows texts[0]; the level-3 test expects texts[1] instead.
        Assert.True(texts[0].activeSelf && !texts[1].activeSelf);
        Assert.True(tutorial.activeSelf && !play.activeSelf);

        Host.Tap(0, 0);
        Assert.True(pages[1].activeSelf && !pages[0].activeSelf);
        Host.Tap(0, 0);
        Assert.False(tutorial.activeSelf);
        Assert.True(play.activeSelf && hud.activeSelf);
        // Finishing the tutorial sets the gameplay music volume to 0.7.
        Assert.Equal(0.7f, GamePlaySound.SoundSource.volume);
    }

    [Fact]
    public void LaterLevelSkipsTheTutorialShowsItsDaysAndStartButtonOpensThePlay()
    {
        Host.Basics();
        // At level 3 the target is expected to be 650, against 350 at level one, and exactly three
        // of the eight day markers and only sign index 2 are expected to show.
        AppController.Levels = AppController.SelectedLevels = 3;
        GameObject[] texts = Host.Many("Text", 2), days = Host.Many("Day", 8, active: false), signs = Host.Many("Sign", 8, active: false);
        Host.Add<StartGame>(Host.Make("LevelStart"), s => { s.btnType = 1; s.Texts = texts; });
        Host.Add<RandomSelector>(Host.Make("Days"), r => { r.ObjType = 2; r.SubObjects = days; });
        Host.Add<OnStart>(Host.Make("Sign"), o => { o.Type = 3; o.RespectiveObjects = signs; });
        GameObject parent = Host.Make("StartScreen"), shutter = Host.Make("Shutter", active: false), shut = Host.Make("Shut");
        GameObject own = Host.Make("Own"), d = Host.Make("d", active: false), home = Host.Make("Home", active: false), canvas = Host.Make("Canvas", active: false);
        GameObject[] hudTexts = Host.Many("HudText", 2, active: false);
        // The start button sits at (3, 3), apart from the tutorial pages at (0, 0).
        Host.Add<StartGame>(Host.Button("Start", 3, 3, parent), s =>
        {
            s.Texts = hudTexts; s.Parent = parent; s.d = d; s.OwnText = own; s.Shutter = shutter; s.Shut = shut; s.HomeBtn = home; s.CanvasObj = canvas;
        });
        Tutorial();
        Engine.Step(0.1f);
        Assert.Equal(650, AppController.TargetCoins);
        Assert.True(texts[1].activeSelf && !texts[0].activeSelf);
        Assert.True(play.activeSelf && hud.activeSelf && !tutorial.activeSelf);
        Assert.Equal(3, days.Count(day => day.activeSelf));
        Assert.True(signs[2].activeSelf);
        Assert.Equal(1, signs.Count(sign => sign.activeSelf));

        Host.Tap(3, 3);
        Assert.False(parent.activeSelf || shut.activeSelf || own.activeSelf);
        Assert.True(shutter.activeSelf && d.activeSelf && home.activeSelf && canvas.activeSelf && hudTexts.All(t => t.activeSelf));
    }

    [Fact]
    public void TutorialTapBringsTheNextIngredientForwardAndSkipEndsIt()
    {
        Round round = new Round();
        GameObject arrow = GameObject.Find("Arrow"), collider = round.ConeButton.ColliderObject;
        GameObject skip = Host.Button("SkipTutorial", 0, 3);
        Host.Add<SkipTutorial>(skip, s => { s.btnType = 0; s.ItemsButtons = new[] { round.ConeButton.gameObject, round.ScoopButton.gameObject }; s.CollideObject = collider; s.Arrow = arrow; });
        Engine.Step(0.1f);
        // The tutorial first brings the cone button forward to z = -2.
        Assert.Equal(-2, round.ConeButton.transform.position.z);

        // Tapping the cone moves it back to z = 0, brings the scoop forward and sets the arrow's
        // animator float to 1.
        Host.Tap(Round.ConeX, Round.ButtonY);
        Assert.Equal(0, round.ConeButton.transform.position.z);
        Assert.Equal(-2, round.ScoopButton.transform.position.z);
        Assert.Equal(1, arrow.GetComponent<Animator>().GetFloat("1_1To1_2"));

        // Skipping restores the scoop to z = 0 and hides the skip button, the collider and the
        // arrow.
        Host.Tap(0, 3);
        Assert.Equal(0, round.ScoopButton.transform.position.z);
        Assert.False(skip.activeSelf || collider.activeSelf || arrow.activeSelf);
    }
}
