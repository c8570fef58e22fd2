/*
 * Tests StoreBTns restocking and popup swapping, the Texts labels that follow the counts,
 * StoreController's choice of stall look by level, LoadTimer's timed restocks and how the
 * telephone tier shortens them, and the store button's click and close.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : Scene
{
    [Fact]
    public void RestockAddsTenAndChargesItsPriceAndTheTextsFollow()
    {
        Host.Basics();
        AppController.Coins = AppController.TotalCoins = 100;
        GameObject items = Host.Make("Items"), buy = Host.Make("Buy", active: false);
        Host.Add<StoreBTns>(Host.Button("OpenBuy", 0, 0, items), b => { b.btnType = 0; b.Popup = items; b.RespectivePopup = buy; });
        // BuyCone (btnType 1, Type 0) adds ten cones for 6 coins, taking 100 to 94 in both
        // TotalCoins and Coins. It then swaps back from the buy popup to the items popup.
        Host.Add<StoreBTns>(Host.Button("BuyCone", 2, 0, buy), b => { b.btnType = 1; b.Type = 0; b.Popup = buy; b.RespectivePopup = items; });
        Text cones = Host.Add<Text>(Host.Make("Cones")), coins = Host.Add<Text>(Host.Make("Coins"));
        Host.Add<Texts>(cones.gameObject, t => t.Type = 0);
        // The coin label is selected by BtnType 5, while the cone label uses Type 0.
        Host.Add<Texts>(coins.gameObject, t => t.BtnType = 5);
        GameObject[] looks = Host.Many("Look", 2);
        Host.Add<StoreController>(Host.Make("Stall"), s => { s.Type = 1; s.RespectiveObject = looks; });
        GameObject timed = Host.Make("Timed", active: false);
        // The Type 3 timer restocks scoops. After 4 seconds Scoop1 is 16, Coins have dropped from
        // 94 to 84, and the timer object has turned itself off.
        Host.Add<LoadTimer>(timed, l => l.Type = 3);
        Engine.Step(0.1f);
        Assert.True(looks[0].activeSelf && !looks[1].activeSelf);

        Host.Tap(0, 0);
        Assert.True(buy.activeSelf && !items.activeSelf);
        Host.Tap(2, 0);
        Assert.Equal(20, AppController.Cone1);
        Assert.Equal(94, AppController.TotalCoins);
        Assert.Equal(94, AppController.Coins);
        Assert.True(items.activeSelf && !buy.activeSelf);
        Assert.Equal("20", cones.text);
        Assert.Equal("94", coins.text);

        timed.SetActive(true);
        Ticks(4);
        Assert.Equal(16, AppController.Scoop1);
        Assert.Equal(84, AppController.Coins);
        Assert.False(timed.activeSelf);

        // Setting Levels to 2 switches the stall's look from index 0 to index 1.
        AppController.Levels = 2;
        Engine.Step(0.1f);
        Assert.True(looks[1].activeSelf && !looks[0].activeSelf);
    }

    [Fact]
    public void TelephoneTiersShortenTheTimedRestock()
    {
        GameObject timed = Host.Make("Timed", active: false);
        Host.Add<LoadTimer>(timed, l => l.Type = 0);
        // Each pass reactivates the timer, since it turns off after a restock. The interval is 4 -
        // telephone seconds, or 3 * (4 - telephone) frames of 0.6 s. At tier 0, eleven frames
        // change nothing and the twelfth adds ten. At tier 3 the third frame adds ten.
        for (int telephone = 0; telephone <= 3; telephone++)
        {
            AppController.Telephone = telephone;
            int cones = AppController.Cone1;
            timed.SetActive(true);
            Frames(3 * (4 - telephone) - 1);
            Assert.Equal(cones, AppController.Cone1);
            Frames(1);
            Assert.Equal(cones + 10, AppController.Cone1);
        }
    }

    [Fact]
    public void ClickOpensTheStoreWithItsOwnSoundAndCloseShutsIt()
    {
        Host.Basics();
        // The test starts paused. Click swaps the pause popup for the store, plays the button's
        // own sound and unpauses. Close, run with the time scale set to 0, hides the store and
        // restores the time scale to 1.
        Time.timeScale = 0;
        AppController.IsPaused = true;
        GameObject pause = Host.Make("Pause"), store = Host.Make("Store", active: false);
        StoreBTns button = Host.Add<StoreBTns>(Host.Make("StoreButton"), b => { b.Popup = pause; b.RespectivePopup = store; });
        Host.Add<AudioSource>(button.gameObject);
        button.Click();
        Assert.True(store.activeSelf && !pause.activeSelf);
        Assert.True(button.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(1, Time.timeScale);
        Assert.False(AppController.IsPaused);

        Time.timeScale = 0;
        button.Close();
        Assert.False(store.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }
}
