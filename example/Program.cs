using UnityEngine;

/// <summary>
/// The start: builds one gameplay round, taps a cone and a scoop and make, waits for the order to
/// be served, plays the eating clip's event, taps the coin and prints what the game computed.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Round round = new Round();
        Engine.Step(0.1f);
        round.CustomerArrives();
        Host.Tap(Round.ConeX, Round.ButtonY);
        Host.Tap(Round.ScoopX, Round.ButtonY);
        Host.Tap(Round.MakeX, Round.ButtonY);
        Host.RunUntil(() => GameObject.FindGameObjectsWithTag("Prepared").Length > 0, 5);
        string served = GameObject.FindGameObjectsWithTag("Prepared")[0].name;
        Host.RunUntil(() => round.Eating.activeSelf, 5);
        round.Eating.GetComponent<Anims>().EatingAnim();
        Engine.Step(0.1f);
        Host.Tap(Round.CoinX, Round.CoinY);
        System.Console.WriteLine("Served: " + served + ", stars: " + AppController.Stars1 + ", Coins: " + AppController.Coins + ", TotalCoins: " + AppController.TotalCoins);
    }
}
