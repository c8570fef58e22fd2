/*
 * Builds a gameplay scene of four customer counters and checks, by stepping frames and ticks, when
 * customers arrive, how their order stars drain as patience runs out, and how a dessert dragged
 * onto a counter restores stars and time. Counters wires each counter's look, order bubble, wanted
 * items and stars into the components under test and keeps them in the shared arrays the tests
 * index. Dessert and Drop add a draggable dessert aimed at counter 1 and replay one touch gesture.
 * Counters must run before Dessert, because Dessert reads stars[0].
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CustomerTests : Scene
{
    /// <summary>
    /// Both arrays are indexed 0..3 by counter, filled by Counters and read by every test and by
    /// Dessert.
    /// </summary>
    GameObject[] customers = new GameObject[4], orders = new GameObject[4];
    /// <summary>
    /// stars[i] holds three stars in creation order, but StarsTimer gets them reversed; the first
    /// test expects stars[i][2] to go dark first and stars[i][0] last.
    /// </summary>
    GameObject[][] stars = new GameObject[4][], wanted = new GameObject[4][];

    /// <summary>Four counters, each with a customer (RandomPos looks, an order bubble with two
    /// wanted items, three stars and the patience clock), as the gameplay scene holds them.</summary>
    void Counters(bool spawner)
    {
        Host.Basics();
        GameObject characters = Host.Make("Characters", active: false);
        // The GameController's CharController is the inactive Characters object, which receives
        // the spawner only in Counters(true).
        Host.Add<GameController>(Host.Make("GameController"), g => g.CharController = characters);
        for (int i = 0; i < 4; i++)
        {
            // type is 1-based and captured per iteration, so the lambdas below index wanted[type -
            // 1], which is counter i.
            int type = i + 1;
            customers[i] = Host.Make("Customer" + type, tag: "Cha" + type);
            GameObject look = Host.Make("Look", customers[i], "Cha" + type);
            Host.Add<RandomPos>(customers[i], r => { r.SubObjects = new[] { look }; r.EatingObjects = new[] { Host.Make("Eating", active: false) }; });
            GameObject order = orders[i] = Host.Make("Order", customers[i], "Cha" + type);
            wanted[i] = new[] { Host.Make("ad", order, "Pos" + type), Host.Make("dd", order, "Pos" + type) };
            stars[i] = Host.Many("Star", 3, order);
            Host.Add<RandomSelector>(order, r => { r.ObjType = 1; r.SubObjects = wanted[type - 1]; r.Stars = stars[type - 1]; });
            Host.Add<StarsTimer>(order, t => { t.Type = type; t.Stars = stars[type - 1].Reverse().ToArray(); });
            Host.Add<Anims>(customers[i], a => { a.Type = type; a.Popup = order; });
        }
        // Without the spawner no customer is activated automatically, and the dessert tests switch
        // customers[0] on by hand.
        if (spawner)
            Host.Add<CharactersController>(characters, c => { c.Positions = customers; c.Coins = Host.Many("Coin", 4, active: false); c.Eating = Host.Many("Eating", 4, active: false); });
    }

    /// <summary>
    /// A customer counts as waiting while its GameObject is active.
    /// </summary>
    int Waiting => customers.Count(c => c.activeSelf);

    [Fact]
    public void CustomersComeEverySixSecondsOrderUnlockedItemsAndLeaveAfterSixtySeconds()
    {
        Counters(true);
        // The checkpoints after 2, 10, 13 and 53 frames expect 1, 1, 2 and 4 waiting customers.
        Frames(2);
        Assert.Equal(1, Waiting);
        int first = System.Array.FindIndex(customers, c => c.activeSelf);
        // CharactersAnim is called directly to open the order; only the first wanted item is then
        // expected to show, together with all three stars.
        customers[first].GetComponent<Anims>().CharactersAnim();
        Assert.True(wanted[first][0].activeSelf && !wanted[first][1].activeSelf);
        Assert.True(stars[first].All(s => s.activeSelf));

        Frames(8);
        Assert.Equal(1, Waiting);
        Frames(3);
        Assert.Equal(2, Waiting);
        Frames(40);
        Assert.Equal(4, Waiting);

        // The order has waited 17 s so far.
        Ticks(2);
        // At 19 s the third star is still lit and by 21 s it is off.
        Assert.True(stars[first][2].activeSelf);
        Ticks(2);
        Assert.False(stars[first][2].activeSelf);
        Ticks(20);
        // At 41 s only stars[first][0] remains, and no customer has yet been counted as sad.
        Assert.False(stars[first][1].activeSelf);
        Assert.True(stars[first][0].activeSelf);
        Assert.Equal(0, AppController.Sad);
        Ticks(20);
        // At 61 s, past the sixty-second patience, the last star and the wanted item are gone and
        // Sad has risen by one.
        Assert.False(stars[first][0].activeSelf || wanted[first][0].activeSelf);
        Assert.Equal(1, AppController.Sad);
    }

    GameObject Dessert()
    {
        GameObject[] counters = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            counters[i] = Host.Make("Counter" + (i + 1));
            // Counters sit at x = 5, 2, -1 and -4 with y = 1, so Drop, which ends at (5, 1), lands
            // on counter 1.
            counters[i].transform.position = new Vector3(5 - 3 * i, 1, 0);
            Host.Add<Renderer>(counters[i]);
        }
        // The dessert starts at (0, -2), where Drop's first touch begins.
        GameObject dessert = Host.Button("Candy", 0, -2);
        Host.Add<Renderer>(dessert);
        Host.Add<Draging>(dessert, d => { d.collid = counters; d.Pos1Stars = stars[0]; });
        return dessert;
    }

    /// <summary>Drags the dessert from its place onto counter 1.</summary>
    static void Drop()
    {
        // One gesture of three touches: Began on the dessert, Moved onto counter 1, Ended there,
        // each followed by a 0.02 s step.
        foreach ((float x, float y, TouchPhase phase) in new[] { (0f, -2f, TouchPhase.Began), (5f, 1f, TouchPhase.Moved), (5f, 1f, TouchPhase.Ended) })
        {
            Input.touch = new Touch { position = new Vector2(x, y), phase = phase };
            Engine.Step(0.02f);
        }
    }

    [Fact]
    public void DessertOnAnOccupiedCounterAddsAStarAndGivesBackPatience()
    {
        Counters(false);
        GameObject dessert = Dessert();
        Frames(1);
        customers[0].SetActive(true);
        customers[0].GetComponent<Anims>().CharactersAnim();
        Ticks(30);
        // After 30 s the third star has already gone.
        Assert.False(stars[0][2].activeSelf);

        Drop();
        Assert.True(stars[0].All(s => s.activeSelf));
        Assert.False(dessert.activeSelf);
        // The dessert is consumed and also put back at its starting height.
        Assert.Equal(-2, dessert.transform.position.y);
        Ticks(14);
        // After the drop the third star is expected to last between 14 and 16 more seconds.
        Assert.True(stars[0][2].activeSelf);
        Ticks(2);
        Assert.False(stars[0][2].activeSelf);
    }

    [Fact]
    public void DessertTiersAddMoreStarsAndPatienceAndAFreeCounterTakesNone()
    {
        // Each pass pairs a dessert tier with the patience it should leave: tier 1 with 40, tier 2
        // with 60.
        foreach ((int desert, int patience) in new[] { (1, 40), (2, 60) })
        {
            Engine.Clear();
            Counters(false);
            GameObject dessert = Dessert();
            AppController.Desert = desert;
            Frames(1);
            Drop();
            // Dropped on a counter with no customer, the dessert stays, CandyPos1 stays false and
            // the dessert goes back to y = -2.
            Assert.True(dessert.activeSelf);
            Assert.False(AppController.CandyPos1);
            Assert.Equal(-2, dessert.transform.position.y);

            customers[0].SetActive(true);
            customers[0].GetComponent<Anims>().CharactersAnim();
            Ticks(50);
            Drop();
            Assert.True(stars[0][1].activeSelf);
            // Both tiers relight the second star; only tier 2 also relights the third.
            Assert.Equal(desert == 2, stars[0][2].activeSelf);
            // Seconds of patience left after the drop at 50 s: tier 1 gives 60 - max(10, 0) = 50,
            // tier 2 gives 60 - 0 = 60. The customer is expected to leave sad between left - 2 and
            // left + 2 seconds later.
            int left = 60 - System.Math.Max(50 - patience, 0);
            Ticks(left - 2);
            Assert.Equal(0, AppController.Sad);
            Ticks(4);
            Assert.Equal(1, AppController.Sad);
        }
    }
}
