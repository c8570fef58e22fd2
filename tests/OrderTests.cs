/*
 * Checks the order counter end to end on the Round fixture: ingredient taps filling slots and
 * using stock, the make button picking a recipe after a delay, serving, eating, and the coin
 * paying by stars. Start steps once and brings a customer; Make taps make and lets a fixed time
 * pass; Serve builds the one recipe the customer wants and waits for eating. Each test constructs
 * a fresh Round.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class OrderTests : Scene
{
    Round round;

    public OrderTests()
    {
        round = new Round();
    }

    /// <summary>
    /// Finished items are found by their "Prepared" tag.
    /// </summary>
    static GameObject[] Prepared => GameObject.FindGameObjectsWithTag("Prepared");

    void Start()
    {
        Engine.Step(0.1f);
        round.CustomerArrives();
    }

    /// <summary>Taps the make button and steps until the making time has passed.</summary>
    static void Make(float seconds)
    {
        Host.Tap(Round.MakeX, Round.ButtonY);
        // The predicate never holds, so this always advances the full number of seconds.
        Host.RunUntil(() => false, seconds);
    }

    void Serve()
    {
        Host.Tap(Round.ConeX, Round.ButtonY);
        Host.Tap(Round.ScoopX, Round.ButtonY);
        Make(3.5f);
        // Waits up to 3 s for the customer to start eating.
        Host.RunUntil(() => round.Eating.activeSelf, 3);
    }

    [Fact]
    public void TappedIngredientsFillSlotsAndMakePicksTheSortedRecipeAfterThreeSeconds()
    {
        Start();
        Host.Tap(Round.ConeX, Round.ButtonY);
        Host.Tap(Round.ScoopX, Round.ButtonY);
        // The cone fills slot 0 and the scoop slot 1; each tap uses one unit of stock.
        Assert.True(round.ConeSlots[0].activeSelf && round.ScoopSlots[1].activeSelf);
        Assert.Equal(9, AppController.Cone1);
        Assert.Equal(5, AppController.Scoop1);

        Make(2.5f);
        Assert.Empty(Prepared);
        // Nothing at 2.5 s and one item within the next second puts the making time between 2.5
        // and 3.5 s.
        Host.RunUntil(() => Prepared.Length > 0, 1);
        Assert.Equal("ad", Assert.Single(Prepared).name);
        Assert.False(round.ConeSlots[0].activeSelf || round.ScoopSlots[1].activeSelf);
        // Making clears the used slots and both position flags.
        Assert.False(AppController.IsPositionOne || AppController.IsPositionTwo);
    }

    [Fact]
    public void EmptyOrUnknownRecipeGivesWrongItemAndAPalletMakesItInOneSecond()
    {
        // With a pallet the item is ready within 1.5 s.
        AppController.Pallet = 1;
        Start();
        Make(1.5f);
        GameObject empty = GameObject.Find("WrongItem");
        Assert.NotNull(empty);
        empty.SetActive(false);
        Host.Tap(Round.ScoopX, Round.ButtonY);
        // Two scoops with no cone are not a known recipe, so again only a WrongItem appears.
        Host.Tap(Round.ScoopX, Round.ButtonY);
        Make(1.5f);
        Assert.Empty(Prepared);
        Assert.NotNull(GameObject.Find("WrongItem"));
    }

    [Fact]
    public void SlotsFillInOrderWhileStockLastsAndASixItemOrderFreesAllSix()
    {
        Start();
        AppController.Cone1 = 0;
        Host.Tap(Round.ConeX, Round.ButtonY);
        // With no cone stock a tap fills no slot.
        Assert.DoesNotContain(round.ConeSlots, s => s.activeSelf);
        Assert.False(AppController.IsPositionOne);

        AppController.Cone1 = 10;
        for (int i = 0; i < 7; i++)
            Host.Tap(Round.ConeX, Round.ButtonY);
        Assert.All(round.ConeSlots, s => Assert.True(s.activeSelf));
        // Seven taps with 10 in stock fill the six slots and leave 4, so the seventh tap takes
        // nothing.
        Assert.Equal(4, AppController.Cone1);

        Make(3.5f);
        Assert.DoesNotContain(round.ConeSlots, s => s.activeSelf);
        AppController.Cone1 = 10;
        for (int i = 0; i < 6; i++)
            Host.Tap(Round.ConeX, Round.ButtonY);
        // A six-item make frees every slot, so six more taps fill them all again.
        Assert.All(round.ConeSlots, s => Assert.True(s.activeSelf));
    }

    [Fact]
    public void ServedOrderRecordsStarsTheCustomerEatsAndTheCoinPays()
    {
        Start();
        Serve();
        // Served with all three stars; coins are paid only when the coin is tapped.
        Assert.Equal(3, AppController.Stars1);
        Assert.Empty(Prepared);
        Assert.False(round.Customer.activeSelf || round.Wanted.activeSelf);
        Assert.Equal(0, AppController.Coins);

        round.Eating.GetComponent<Anims>().EatingAnim();
        Assert.True(round.Coin.activeSelf);
        Assert.False(round.Eating.activeSelf);
        Assert.Equal(1, AppController.Smiles);
        Host.Tap(Round.CoinX, Round.CoinY);
        Assert.Equal(35, AppController.Coins);
        Assert.Equal(35, AppController.TotalCoins);
        // Three stars pay 35, and the target bar fills to 35/300.
        Assert.Equal(35f / 300, round.TargetBar.fillAmount, 5);
        Assert.False(round.Coin.activeSelf);
        Assert.True(round.Coin.transform.parent.GetComponent<AudioSource>().isPlaying);
        GameObject flyingCoin = round.Coin.GetComponent<CatchCoins>().RespectiveAnim;
        Assert.True(flyingCoin.activeSelf);
        // The flying coin hides itself when its animation ends.
        flyingCoin.GetComponent<Anims>().ExpressDeliverAnim();
        Assert.False(flyingCoin.activeSelf);
    }

    [Fact]
    public void CoinPaysByStarsAndNothingWhilePaused()
    {
        Start();
        // Cases: 2 stars pay 25, 1 pays 15, 0 pays nothing; while paused the coin pays nothing and
        // stays visible.
        foreach ((int stars, bool paused, int pay) in new[] { (2, false, 25), (1, false, 15), (0, false, 0), (3, true, 0) })
        {
            AppController.Stars1 = stars;
            AppController.IsPaused = paused;
            AppController.Coins = 0;
            round.Coin.SetActive(true);
            Host.Tap(Round.CoinX, Round.CoinY);
            Assert.Equal(pay, AppController.Coins);
            Assert.Equal(paused, round.Coin.activeSelf);
        }
    }

    [Fact]
    public void CoinMachinePaysOnServingByTheStarsLeftAndShowsNoCoin()
    {
        AppController.IsCoinMachine = true;
        Start();
        Assert.True(round.CoinsMachine.activeSelf);
        // StarThree takes one star before serving, so the machine pays the two-star 25 at once.
        Host.Add<Anims>(round.Order, a => a.Stars = round.Stars).StarThree();
        Serve();
        Assert.Equal(2, AppController.Stars1);
        Assert.Equal(25, AppController.Coins);
        Assert.Equal(25, AppController.TotalCoins);
        Assert.False(AppController.position1);
        Assert.True(GameObject.Find("CoinSound").GetComponent<AudioSource>().isPlaying);

        round.Eating.GetComponent<Anims>().EatingAnim();
        // With the coin machine no coin appears after eating, but the smile is still counted.
        Assert.False(round.Coin.activeSelf);
        Assert.Equal(1, AppController.Smiles);
    }
}
