/*
 * Simulates the splash and menu scenes on top of ad, analytics and store stubs. It checks that
 * purchases grant rewards only when the market pays, and that ads appear only while the no-ads
 * flag is unset. Splash seeds that flag in KeyValueStorage and runs AddsChecker over two ad
 * objects. Menu then adds the ad and store scripts, so every test calls Splash before Menu.
 * Results are read back from stub fields such as marketPays, shown, destroyed and the show
 * counters.
 */
using GoogleMobileAds.Api;
using Soomla;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class ServiceTests : Scene
{
    /// <summary>
    /// Holds the two ad objects that Splash hands to AddsChecker, so tests can later check whether
    /// they were hidden.
    /// </summary>
    GameObject[] adObjects;

    /// <summary>The splash checks the no-ads flag before the menu scene starts.</summary>
    void Splash(bool noAdsBought)
    {
        // The flag is stored as the string "True" under the key the splash reads.
        if (noAdsBought)
            KeyValueStorage.SetValue("TopChefCookieShopAddsBought", "True");
        adObjects = Host.Many("Ad", 2);
        Host.Add<AddsChecker>(Host.Make("AddsChecker"), a => a.AdsObj = adObjects);
        Engine.Step(0.1f);
    }

    /// <summary>The menu's ad and store objects, as its scene holds them.</summary>
    void Menu()
    {
        Host.Basics();
        // Each menu script is placed on its own object, named after its type.
        foreach (System.Type script in new[] { typeof(BannerAdmob), typeof(InterstAdmob), typeof(CBCache), typeof(InterstitialVideo), typeof(InitializeSoomla), typeof(InAppEvents) })
            Host.Make(script.Name).AddComponent(script);
    }

    [Fact]
    public void UnpaidMarketGrantsNothingAndAPaidCoinPackAddsItsCoins()
    {
        Splash(false);
        Menu();
        GameObject coinShop = Host.Make("CoinShop", active: false), anim = Host.Make("PurchaseAnim", active: false), score = Host.Make("Score");
        Host.Add<OpenPop>(Host.Button("OpenCoinShop", 0, 0), o => o.respective = coinShop);
        Host.Add<StartAnim>(Host.Make("StartAnim"), s => s.Anim = anim);
        Host.Add<UnityEngine.UI.Text>(score);
        Host.Add<ScoreText>(score, s => s.ScoreObj = score);
        BuyBtn buy = Host.Add<BuyBtn>(Host.Make("Buy"));
        // TotalScore starts at 100 so that a purchase shows up as a difference from that value.
        PlayerPrefs.SetInt("TotalScore", 100);
        Engine.Step(0.1f);
        Host.Tap(0, 0);
        Assert.True(coinShop.activeSelf && AppController.PopActive);

        // The market stub does not pay by default. Coins2000 therefore closes the shop but grants
        // no coins, sets no purchase flag and plays no animation.
        buy.Coins2000(coinShop);
        Engine.Step(0.1f);
        Assert.False(coinShop.activeSelf);
        Assert.Equal(100, PlayerPrefs.GetInt("TotalScore"));
        Assert.False(AppController.PurchaseDone || anim.activeSelf);

        // With marketPays set, Coins5000 adds its coins at once: 100 + 5000 = 5100 in both the
        // prefs and TotalCoins. After one frame the animation shows, PurchaseDone is cleared and
        // the score text reads 5100.
        StoreInventory.marketPays = true;
        buy.Coins5000(coinShop);
        Assert.Equal(5100, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(5100, AppController.TotalCoins);
        Engine.Step(0.1f);
        Assert.True(anim.activeSelf);
        Assert.False(AppController.PurchaseDone);
        Assert.Equal("5100", score.GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void NoAdsIsGrantedOnlyWhenPaidAndThenRemovesTheAds()
    {
        Splash(false);
        Menu();
        BuyBtn buy = Host.Add<BuyBtn>(Host.Make("Buy"));
        GameObject pop = Host.Make("NoAdsPop");
        // Waits up to 6 s for the interstitial to exist, so its destruction can be checked after a
        // paid purchase.
        Host.RunUntil(() => InterstAdmob.interstitial != null, 6);
        buy.NoAdsBtn(pop);
        Engine.Step(0.1f);
        Assert.Null(KeyValueStorage.GetValue("TopChefCookieShopAddsBought"));
        Assert.False(AppController.NoAds);
        Assert.All(adObjects, a => Assert.True(a.activeSelf));

        StoreInventory.marketPays = true;
        buy.NoAdsBtn(pop);
        Engine.Step(0.1f);
        // The paid no-ads purchase destroys both the banner and the interstitial, sets NoAds and
        // hides both ad objects.
        Assert.True(BannerAdmob.bannerView.destroyed && InterstAdmob.interstitial.destroyed);
        Assert.True(AppController.NoAds);
        Assert.All(adObjects, a => Assert.False(a.activeSelf));
    }

    [Fact]
    public void WithoutNoAdsTheBannerInterstitialChartboostAndVideoShow()
    {
        Splash(false);
        Menu();
        Engine.Step(0.1f);
        // After the menu's first frame the banner is shown. DisableBanner hides it, and ShowBanner
        // plus a second BannerAdmob show the same BannerView again rather than a new one.
        BannerView banner = BannerAdmob.bannerView;
        Assert.True(banner.shown);
        Host.Add<DisableBanner>(Host.Make("DisableBanner"));
        Engine.Step(0.1f);
        Assert.False(banner.shown);
        Host.Add<ShowBanner>(Host.Make("ShowBanner"));
        Host.Add<BannerAdmob>(Host.Make("BannerAdmob"));
        Engine.Step(0.1f);
        Assert.True(banner.shown);
        Assert.Same(banner, BannerAdmob.bannerView);

        // A condition that is always false simply runs the scene for 4.5 s. No interstitial exists
        // by then, but one appears within the next second, loaded and not yet shown.
        Host.RunUntil(() => false, 4.5f);
        Assert.Null(InterstAdmob.interstitial);
        Host.RunUntil(() => InterstAdmob.interstitial != null, 1);
        Assert.True(InterstAdmob.interstitial.IsLoaded());
        Assert.False(InterstAdmob.interstitial.shown);
        Host.Add<ShowAds>(Host.Make("ShowAds"));
        Host.Add<CBInterstitial>(Host.Make("CBInterstitial"));
        Host.Add<ShowVideo>(Host.Make("ShowVideo"));
        // Two frames let the show scripts act. Each ad network then reports exactly one show.
        Engine.Step(0.1f);
        Engine.Step(0.1f);
        Assert.True(InterstAdmob.interstitial.shown);
        Assert.Equal(1, ChartboostSDK.Chartboost.interstitialsShown);
        Assert.Equal(1, AdColony.videosShown);
    }

    [Fact]
    public void AnInterstitialAskedForAtSceneStartShowsOnceTheFirstOneLoads()
    {
        Splash(false);
        Menu();
        Host.Add<ShowAds>(Host.Make("ShowAds"));
        // ShowAds is added before any interstitial exists. RunUntil returns true only if the first
        // one is shown within 6 s.
        Assert.True(Host.RunUntil(() => InterstAdmob.interstitial != null && InterstAdmob.interstitial.shown, 6));
    }

    [Fact]
    public void WithNoAdsBoughtNoAdShows()
    {
        Splash(true);
        Menu();
        foreach (System.Type script in new[] { typeof(ShowBanner), typeof(ShowAds), typeof(CBInterstitial), typeof(ShowVideo) })
            Host.Make(script.Name).AddComponent(script);
        // Six seconds is longer than the interstitial takes to appear in the tests above, yet
        // nothing is shown and both ad objects stay hidden.
        Host.RunUntil(() => false, 6);
        Assert.True(AppController.NoAds);
        Assert.All(adObjects, a => Assert.False(a.activeSelf));
        Assert.False(BannerAdmob.bannerView.shown || InterstAdmob.interstitial.shown);
        Assert.Equal(0, ChartboostSDK.Chartboost.interstitialsShown);
        Assert.Equal(0, AdColony.videosShown);
    }

    [Fact]
    public void ScreenIsLoggedTapjoyIsAskedAndTheCameraIs16By9()
    {
        Host.Basics();
        // The screen name is logged once. Tapjoy requests tap points and a display ad but not a
        // connect, and bgMultiRes sets the main camera to 16:9, compared to five decimals.
        Host.Add<GAScreenLog>(Host.Make("Analytics"), g => g.screenName = "MainMenu");
        Host.Add<TapjoySample>(Host.Make("Tapjoy"));
        Host.Add<bgMultiRes>(Host.Make("Background"));
        Engine.Step(0.1f);
        Assert.Equal(new[] { "MainMenu" }, GoogleAnalytics.instance.screensLogged);
        Assert.True(TapjoyPlugin.tapPointsRequested && TapjoyPlugin.displayAdRequested);
        Assert.False(TapjoyPlugin.connectRequested);
        Assert.Equal(16f / 9, Camera.main.aspect, 5);
    }
}
