/*
 * Checks the main menu and the sounds around it: progress restored from PlayerPrefs, the play,
 * store, back and rate buttons, the sound and music toggles, the single gameplay-music object
 * across scene loads, effect sounds gated by isMusic, the rate dialog and the day-list buttons.
 * Menu() builds six MenuButtons in one row, keeps the two toggles in fields and steps once so they
 * initialise. The remaining tests build their own objects and drive them by taps or direct calls.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    GameObject menu, store;
    MenuButton soundToggle, musicToggle;

    /// <summary>The main menu: its music, play (1), store (2) with back (6), rate (3) and the sound
    /// (4) and music (5) toggles.</summary>
    void Menu()
    {
        Host.Basics();
        Host.Add<MainMenuSound>(Host.Make("MenuMusic"));
        menu = Host.Make("MenuButtons");
        store = Host.Make("Store", active: false);
        MenuButton[] buttons = new MenuButton[6];
        // Button type n sits at x = 2n: play 2, store 4, rate 6, sound 8, music 10, and back 12
        // under the store.
        for (int type = 1; type <= 6; type++)
        {
            GameObject button = Host.Button("Menu" + type, 2 * type, 0, type == 6 ? store : menu);
            Host.Add<SpriteRenderer>(button, s => s.sprite = new Sprite());
            buttons[type - 1] = Host.Add<MenuButton>(button, m => { m.btnType = type; m.Buttons = menu; m.Store = store; m.changeSprite = new Sprite(); });
        }
        // buttons[3] and buttons[4] are types 4 and 5, the sound and music toggles.
        soundToggle = buttons[3];
        musicToggle = buttons[4];
        Engine.Step(0.1f);
    }

    [Fact]
    public void MenuRestoresProgressPlaysOpensTheStoreAndRates()
    {
        // Each key is saved with a non-empty value; the assertions below give the state the menu
        // is expected to restore from them.
        foreach (string item in new[] { "AutoCoinMachine", "Telephone2", "Tab4", "chair3", "Chocolate", "desert" })
            PlayerPrefs.SetString(item, "p");
        PlayerPrefs.SetInt("Levels", 4);
        PlayerPrefs.SetInt("TotalScore", 1234);
        Menu();
        Assert.True(AppController.IsCoinMachine);
        Assert.Equal(3, AppController.Telephone);
        Assert.Equal(2, AppController.Chair);
        Assert.Equal(2, AppController.Desert);
        // Table is expected to stay 0 with "Tab4" saved.
        Assert.Equal(0, AppController.Table);
        Assert.Equal(4, AppController.Levels);
        Assert.Equal(1234, AppController.TotalCoins);

        Host.Tap(4, 0);
        Assert.True(store.activeSelf && !menu.activeSelf);
        Host.Tap(12, 0);
        Assert.True(menu.activeSelf && !store.activeSelf);
        // The rate button opens a market listing URL.
        Host.Tap(6, 0);
        Assert.Equal("market://details?id=com.example.burgershop", Application.openedURL);
        // Play loads level 2 and selects the highest unlocked day, 4.
        Host.Tap(2, 0);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(4, AppController.SelectedLevels);
    }

    [Fact]
    public void MenuKeepsLevelsWhenNoneIsSaved()
    {
        // With no saved Levels the preset 3 survives, and unsaved purchases stay off.
        AppController.Levels = 3;
        Menu();
        Assert.Equal(3, AppController.Levels);
        Assert.False(AppController.IsCoinMachine);
        Assert.Equal(0, AppController.Telephone);
    }

    /// <summary>
    /// Reports whether the click sound on the object named ClickObj is playing, then stops it so
    /// the next check starts from silence.
    /// </summary>
    static bool Clicked()
    {
        AudioSource click = GameObject.Find("ClickObj").GetComponent<AudioSource>();
        bool playing = click.isPlaying;
        click.Stop();
        return playing;
    }

    [Fact]
    public void TogglesSwitchSoundAndMusicAndGameplayMusicStartsOnceUntilTheMenu()
    {
        Menu();
        Assert.True(MainMenuSound.SoundSource.isPlaying);
        Host.Tap(8, 0);
        // Sound off stops the menu music, clears isSound and swaps in the toggle's changeSprite.
        Assert.False(MainMenuSound.SoundSource.isPlaying || AppController.isSound);
        Assert.Equal(soundToggle.changeSprite, soundToggle.GetComponent<SpriteRenderer>().sprite);
        Host.Tap(8, 0);
        Assert.True(MainMenuSound.SoundSource.isPlaying && AppController.isSound);
        Assert.True(Clicked());
        Host.Tap(10, 0);
        Assert.False(AppController.isMusic);
        // The click still plays when music is being turned off.
        Assert.True(Clicked());
        Assert.Equal(musicToggle.changeSprite, musicToggle.GetComponent<SpriteRenderer>().sprite);
        Host.Tap(8, 0);
        Host.Tap(8, 0);
        // With music off, toggling sound off and on again produces no click.
        Assert.False(Clicked());
        Host.Tap(10, 0);
        Assert.True(AppController.isMusic);

        // Entering level 2 and adding a GamePlaySound starts the gameplay music.
        Application.LoadLevel(2);
        Engine.Step(0.1f);
        GameObject music = Host.Make("SoundObject");
        Host.Add<GamePlaySound>(music);
        Engine.Step(0.1f);
        Assert.True(GamePlaySound.SoundSource.isPlaying);
        Application.LoadLevel(2);
        Host.Add<GamePlaySound>(Host.Make("SoundObject"));
        Engine.Step(0.1f);
        // A second SoundObject on reload is discarded; the first object and its AudioSource stay
        // the shared source.
        Assert.Same(music, GameObject.Find("SoundObject"));
        Assert.Same(music.GetComponent<AudioSource>(), GamePlaySound.SoundSource);

        Application.LoadLevel(1);
        Engine.Step(0.1f);
        Host.Add<StopGamePlay>(Host.Make("Menu"));
        Engine.Step(0.1f);
        // Returning to the menu scene with StopGamePlay removes the music object and clears
        // AudioBegin.
        Assert.Null(GameObject.Find("SoundObject"));
        Assert.False(GamePlaySound.AudioBegin);
    }

    [Fact]
    public void EffectSoundsPlayOnlyWhileMusicIsOn()
    {
        Anims anims = null;
        // Two passes, music off then on: every effect's AudioSource is expected to play exactly
        // when isMusic is true.
        foreach (bool music in new[] { false, true })
        {
            Engine.Clear();
            Host.Basics();
            AppController.isMusic = music;
            GameObject effect = Host.Make("Effect"), poop = Host.Make("Poop"), anim = Host.Make("Anim");
            poop.transform.position = new Vector3(6.8f, 0, 0);
            foreach (GameObject go in new[] { effect, poop, anim })
                Host.Add<AudioSource>(go);
            Host.Add<SoundOnStart>(effect);
            Host.Add<Poop>(poop);
            anims = Host.Add<Anims>(anim);
            Engine.Step(0.4f);
            anims.PlaySound();
            Assert.Equal(music, effect.GetComponent<AudioSource>().isPlaying);
            Assert.Equal(music, poop.GetComponent<AudioSource>().isPlaying);
            Assert.Equal(music, anim.GetComponent<AudioSource>().isPlaying);
            // After 0.4 s the Poop started at x = 6.8 is expected at x = -8.
            Assert.Equal(-8, poop.transform.position.x);
        }
        anims.StopSound();
        Assert.False(anims.GetComponent<AudioSource>().isPlaying);
        AppController.EatSound();
        // EatSound is expected to leave an object named EatSound with a playing AudioSource.
        Assert.True(GameObject.Find("EatSound").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void RatedGameOpensTheStoreOnceAndHidesTheRateButton()
    {
        GameObject popup = Host.Make("RatePop", active: false), rate = Host.Make("Rate");
        RateUsEvents ask = Host.Add<RateUsEvents>(Host.Make("Ask"), r => { r.Type = 2; r.RatePop = popup; });
        Host.Add<RateUsEvents>(rate, r => r.Type = 1);
        Engine.Step(0.1f);
        // With no rating saved, both the ask popup and the rate button show at start.
        Assert.True(popup.activeSelf && rate.activeSelf);
        ask.No();
        Assert.False(popup.activeSelf);
        // No closes the popup and opens no URL.
        Assert.Null(Application.openedURL);

        ask.Yes();
        Assert.Equal("market://details?id=com.example.cookieshop", Application.openedURL);
        // Yes opens the listing and saves rateActive = 1, after which a new rate button hides
        // itself on start.
        Assert.Equal(1, PlayerPrefs.GetInt("rateActive"));
        GameObject next = Host.Make("Rate");
        Host.Add<RateUsEvents>(next, r => r.Type = 1);
        Engine.Step(0.1f);
        Assert.False(next.activeSelf);
    }

    [Fact]
    public void LockedDaysShowOffUnlockedShowBestScoresAndATappedDayStarts()
    {
        Host.Basics();
        // Two days unlocked and a best of 120 saved for day 1.
        AppController.Levels = 2;
        AppController.Coins = 70;
        PlayerPrefs.SetInt("Score1", 120);
        GameObject[] on = new GameObject[3], off = new GameObject[3], scores = new GameObject[3];
        for (int day = 1; day <= 3; day++)
        {
            int i = day - 1;
            on[i] = Host.Make("On");
            off[i] = Host.Make("Off");
            Host.Add<Buttons>(Host.Make(day.ToString()), b => { b.btnType = 2; b.On = on[i]; b.Off = off[i]; });
            scores[i] = Host.Make(day.ToString());
            Host.Add<UnityEngine.UI.Text>(scores[i]);
            Host.Add<DaysController>(scores[i]);
        }
        Host.Add<Buttons>(Host.Button("1", 0, 0), b => b.btnType = 1);
        Engine.Step(0.1f);
        Assert.True(on[1].activeSelf && !off[1].activeSelf);
        Assert.True(off[2].activeSelf && !on[2].activeSelf);
        Assert.Equal("120", scores[0].GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal("0", scores[1].GetComponent<UnityEngine.UI.Text>().text);
        // Day 2 is unlocked but has no saved score, so it shows "0"; locked day 3 hides its score
        // text.
        Assert.False(scores[2].activeSelf);

        Time.timeScale = 0;
        Host.Tap(0, 0);
        // The tap on the button named "1" selects day 1, clears coins, restores time from 0 and
        // loads level 2.
        Assert.Equal(1, AppController.SelectedLevels);
        Assert.Equal(0, AppController.Coins);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void ScrollerAndPanelButtonsSwapCloseAndLoad()
    {
        Host.Basics();
        GameObject first = Host.Make("Scroller1"), second = Host.Make("Scroller2", active: false), panel = Host.Make("Panel"), shown = Host.Make("Shown"), hidden = Host.Make("Hidden", active: false);
        GameObject[] texts = Host.Many("Text", 3, active: false);
        // Buttons sit at x = 0, 2, 4 and 6: swap scrollers, close panel, next scene, load level 1.
        Host.Add<Buttons>(Host.Button("Swap", 0, 0), b => { b.btnType = 0; b.PreviousScroller = first; b.NextScroller = second; });
        Host.Add<Buttons>(Host.Button("Close", 2, 0), b => { b.btnType = 3; b.Type = 1; b.NextScroller = panel; b.Texts = texts; });
        Host.Add<BtnNext>(Host.Button("Next", 4, 0), b => { b.btnType = 1; b.PreviousScene = shown; b.NextScene = hidden; });
        Host.Add<BtnNext>(Host.Button("Load", 6, 0), b => { b.btnType = 0; b.lvlNumber = 1; });
        Engine.Step(0.1f);
        Host.Tap(0, 0);
        Assert.True(second.activeSelf && !first.activeSelf);
        Host.Tap(2, 0);
        Assert.False(panel.activeSelf);
        // Closing the panel also shows all three texts.
        Assert.All(texts, t => Assert.True(t.activeSelf));
        Host.Tap(4, 0);
        Assert.True(hidden.activeSelf && !shown.activeSelf);
        Host.Tap(6, 0);
        Assert.Equal(1, Application.loadedLevel);
    }
}
