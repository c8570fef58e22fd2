/*
 * Exercises ShopBtns buying, opening and closing, and the way ShopItemsStart and OnStart restore
 * owned tiers at start. Item builds a Type 2 buy button inside the shared popup, using the popup
 * and lessCoins fields, so each test sets both fields before calling it.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Scene
{
    /// <summary>
    /// Set by each test before Item is called, because Item reads them.
    /// </summary>
    GameObject popup, lessCoins;

    ShopBtns Item(string name, int btnType, float x, GameObject next = null)
    {
        return Host.Add<ShopBtns>(Host.Button(name, x, 0, popup), b =>
        {
            // NameParent is the button's own object. Its name (for example "Telephone2") is the
            // PlayerPrefs key under which ownership is saved as "p".
            b.Type = 2; b.btnType = btnType; b.RespectiveObject = popup; b.NameParent = b.gameObject; b.LessCoinsPop = lessCoins; b.Next = next;
        });
    }

    [Fact]
    public void PurchaseChargesThePriceOrShowsLessCoinsAndOwnedTiersShow()
    {
        Host.Basics();
        popup = Host.Make("ShopPopup");
        lessCoins = Host.Make("LessCoins", active: false);
        AppController.TotalCoins = 3000;
        GameObject mobile = Host.Make("Mobile3", popup, active: false);
        // Telephone2 (btnType 4) costs all 3000 coins here. Coins fall to 0, TotalScore is saved
        // as 0, the Telephone tier becomes 1, the next tier Mobile3 is shown, and the button and
        // popup are hidden.
        GameObject telephone = Item("Telephone2", 4, 0, mobile).gameObject;
        Engine.Step(0.1f);

        Host.Tap(0, 0);
        Assert.Equal(0, AppController.TotalCoins);
        Assert.Equal(0, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal("p", PlayerPrefs.GetString("Telephone2"));
        Assert.Equal(1, AppController.Telephone);
        Assert.True(mobile.activeSelf);
        Assert.False(telephone.activeSelf || popup.activeSelf || lessCoins.activeSelf);

        popup.SetActive(true);
        mobile.transform.position = new Vector3(2, 0, 0);
        Host.Add<Collider2D>(mobile);
        // Mobile3 (btnType 5) costs more than 6999. The purchase opens LessCoins and closes the
        // popup, charges nothing, leaves the tier at 1 and saves no key.
        Host.Add<ShopBtns>(mobile, b => { b.Type = 2; b.btnType = 5; b.RespectiveObject = popup; b.NameParent = mobile; b.LessCoinsPop = lessCoins; });
        AppController.TotalCoins = 6999;
        Engine.Step(0.1f);
        Host.Tap(2, 0);
        Assert.True(lessCoins.activeSelf);
        Assert.Equal(6999, AppController.TotalCoins);
        Assert.Equal(1, AppController.Telephone);
        Assert.Equal("", PlayerPrefs.GetString("Mobile3"));
        Assert.False(popup.activeSelf);

        GameObject[] shopPhones = Host.Many("ShopPhone", 4, active: false), phones = Host.Many("Phone", 4, active: false);
        // With Telephone at 1 after the purchase, both loaders show index 1 and keep index 0
        // hidden.
        Host.Add<ShopItemsStart>(Host.Make("ShopPhones"), s => { s.Type = 0; s.RespectiveObjects = shopPhones; });
        Host.Add<OnStart>(Host.Make("Phones", active: false), o => { o.Type = 0; o.RespectiveObjects = phones; }).gameObject.SetActive(true);
        Engine.Step(0.1f);
        Assert.True(shopPhones[1].activeSelf && phones[1].activeSelf);
        Assert.False(shopPhones[0].activeSelf || phones[0].activeSelf);
    }

    [Fact]
    public void ShopOpensClosesHidesBoughtEntriesAndShowsThePalletPlate()
    {
        Host.Basics();
        popup = Host.Make("ShopPopup", active: false);
        lessCoins = Host.Make("LessCoins", active: false);
        // Chair2 is pre-marked as bought and Pallet is set to 1 before the scene starts.
        PlayerPrefs.SetString("Chair2", "p");
        AppController.Pallet = 1;
        GameObject bought = Item("Chair2", 7, 0).gameObject;
        Host.Add<ShopBtns>(Host.Button("Open", 2, 0), b => { b.Type = 0; b.RespectiveObject = popup; });
        Host.Add<ShopBtns>(Host.Button("Close", 4, 0, popup), b => { b.Type = 1; b.RespectiveObject = popup; });
        GameObject[] tables = Host.Many("Table", 2, active: false), plates = Host.Many("Plate", 2);
        Host.Add<ShopItemsStart>(Host.Make("Tables"), s => { s.Type = 3; s.RespectiveObjects = tables; s.Plate = plates; });
        Engine.Step(0.1f);
        // The Type 3 loader shows the first table and only the first plate.
        Assert.True(tables[0].activeSelf && plates[0].activeSelf && !plates[1].activeSelf);

        // Opening the shop sets PopActive and hides the already-bought Chair2 entry. Closing it
        // clears both.
        Host.Tap(2, 0);
        Assert.True(popup.activeSelf && AppController.PopActive);
        Assert.False(bought.activeSelf);
        Host.Tap(4, 0);
        Assert.False(popup.activeSelf || AppController.PopActive);
    }
}
