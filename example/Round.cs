/*
 * Builds, in one constructor call, the objects a single served order needs, and keeps the ones the
 * caller drives or reads in public fields. Objects come from Host with no parent unless one is
 * given. Those made inactive stay out of Find, tag lookups and touch hits until something
 * activates them. Program steps one frame after construction and before CustomerArrives, so by
 * then the new behaviours have had Awake, OnEnable and Start.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The objects of one gameplay round, wired as the gameplay scene would: two ingredient buttons
/// (cone "a" and scoop "d"), the make button, Control with the prepared recipe "ad" and WrongItem,
/// and one customer at counter 1 who wants "ad", with its eating animation and coin.
/// </summary>
public class Round
{
    /// <summary>
    /// A tap at (-6, -3) hits only the cone button: the scoop button sits 2 units away, and 2 × 2 =
    /// 4 exceeds the 1-unit box width.
    /// </summary>
    public const float ConeX = -6, ScoopX = -4, MakeX = 0, ButtonY = -3, CoinX = 5, CoinY = 1;
    public GameObject Customer, Order, Wanted, Eating, Coin, CoinsMachine;
    public GameObject[] ConeSlots, ScoopSlots, Stars;
    public ItemButtons ConeButton, ScoopButton;
    public Image TargetBar;

    public Round()
    {
        Host.Basics();
        CoinsMachine = Host.Make("CoinsMachine", active: false);
        Host.Add<GameController>(Host.Make("GameController"), g => { g.CharController = Host.Make("CharController", active: false); g.CoinsMachine = CoinsMachine; });

        Customer = Host.Make("Customer1", tag: "Cha1");
        Order = Host.Make("Order1", Customer, "Cha1");
        Wanted = Host.Make("ad", Order, "Pos1");
        Stars = Host.Many("Star", 3, Order);
        Host.Add<RandomSelector>(Order, r => { r.ObjType = 1; r.SubObjects = new[] { Wanted }; r.Stars = Stars; });
        Host.Add<Anims>(Customer, a => { a.Type = 1; a.Popup = Order; });

        // Made inactive under its own holder, the coin takes no tap until something activates it;
        // Eating below holds it as its Popup.
        Coin = Host.Button("Coin1", CoinX, CoinY, Host.Make("CoinHolder"), false);
        Host.Add<AudioSource>(Coin.transform.parent.gameObject);
        TargetBar = Host.Add<Image>(Host.Make("TargetBar"));
        Host.Add<CatchCoins>(Coin, c => { c.btnType = 0; c.TargetBar = TargetBar; c.RespectiveAnim = Host.Make("CoinAnim", active: false); });
        // Added only after the wiring above, since RespectiveAnim is created inside that lambda.
        Host.Add<Anims>(Coin.GetComponent<CatchCoins>().RespectiveAnim);
        Eating = Host.Make("Eating1", active: false);
        Host.Add<Anims>(Eating, a => { a.Popup = Coin; a.Parent = Customer; });

        GameObject wrongItem = Host.Make("WrongItem", active: false);
        Host.Add<Control>(Host.Make("Control"), c => c.WrongItem = wrongItem);
        GameObject prepared = Host.Make("ad", tag: "Prepared");
        prepared.transform.position = new Vector3(3.5f, 0, 0);
        Host.Add<MovePreparedItems>(prepared, m => { m.Pos1Stars = Stars; m.RespectiveEating = new[] { Eating }; });

        GameObject[] arrows = { Host.Make("Arrow") };
        Host.Add<Animator>(arrows[0]);
        ConeSlots = Host.Many("a", 6, tag: "PlacedObjects");
        ScoopSlots = Host.Many("d", 6, tag: "PlacedObjects");
        ScoopButton = Ingredient("Scoop1", ScoopX, 3, ScoopSlots, arrows, null);
        // The scoop button is built first because the cone button's NextObject is the scoop
        // button's object.
        ConeButton = Ingredient("Cone1", ConeX, 0, ConeSlots, arrows, ScoopButton.gameObject);
        GameObject make = Host.Button("Make", MakeX, ButtonY);
        Host.Add<ItemButtons>(make, b => { b.btnType = 2; b.RespectiveObject = Host.Make("Making", active: false); });
        Host.Add<AudioSource>(make);
    }

    static ItemButtons Ingredient(string name, float x, int type, GameObject[] slots, GameObject[] arrows, GameObject next)
    {
        return Host.Add<ItemButtons>(Host.Button(name, x, ButtonY), b =>
        {
            b.Type = type;
            b.RespectiveObjects = slots;
            b.RespectiveObject = Host.Make(name + "Icon");
            b.Arrow = arrows;
            b.NextObject = next;
            // Each ingredient button gets its own TutorialCollider and Skip objects, active and
            // unparented; they carry no Collider2D, so taps pass them by.
            b.ColliderObject = Host.Make("TutorialCollider");
            b.SkipButton = Host.Make("Skip");
        });
    }

    /// <summary>The customer walks up to counter 1; the arrival clip's event shows the order.</summary>
    public void CustomerArrives()
    {
        Customer.SetActive(true);
        // No clip plays here, so the event method is called directly.
        Customer.GetComponent<Anims>().CharactersAnim();
    }
}
