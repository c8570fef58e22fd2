/*
 * Runs a short countdown whose length depends on the Telephone level, then adds ten units of one
 * stock item chosen by Type and charges its coin price. OnEnable sets the whole-second count, and
 * Update ticks it down while the game is neither over nor paused. On reaching zero it applies the
 * purchase to the shared AppController counters and deactivates its own object, so enabling the
 * object again starts a new countdown.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class LoadTimer : MonoBehaviour
{
    /// <summary>
    /// CurTime gathers frame time; once it exceeds EndTime (one second), one whole second is
    /// counted and CurTime restarts from zero.
    /// </summary>
    private float CurTime, EndTime = 1;
    public int Type;

    /// <summary>
    /// Higher Telephone levels shorten the wait: level 0 gives 4 seconds and level 3 gives 1. Any
    /// other level leaves seconds at whatever it held before.
    /// </summary>
    public virtual void OnEnable() 
	{
        if (AppController.Telephone == 0)
            seconds = 4;

        else if (AppController.Telephone == 1)
            seconds = 3;

        else if (AppController.Telephone == 2)
            seconds = 2;

        else if (AppController.Telephone == 3)
            seconds = 1;
    }

    private int seconds;
	// Update is called once per frame
	public virtual void Update()
    {
        // As in StarsTimer, the countdown stops when the game is over or paused.
        if (!AppController.GameOver && !AppController.IsPaused)
        {
            // Each tick takes slightly over one second plus one frame, because the frame that
            // resets CurTime adds no time. With Telephone 1, the three ticks take a little over
            // three seconds.
            if (CurTime <= EndTime)
                CurTime += 1 * Time.deltaTime;
            else
            {
                seconds--;
                CurTime = 0;
            }
        }

        // This test runs every frame, outside the pause test, so it finishes the frame seconds
        // reaches zero.
        if (seconds == 0)
        {
            // Type selects the item and price, matching the table in StoreBTns. For example, Type
            // 0 adds 10 to Cone1 and takes 6 from both TotalCoins and Coins, and Type 8 adds 10 to
            // Scoop6 for 15. A Type outside 0 to 14 changes nothing but still ends the timer.
            if (Type == 0)
            {
                AppController.Cone1 = AppController.Cone1 + 10;

                AppController.TotalCoins -= 6;

                AppController.Coins -= 6;
            }

            else if (Type == 1)
            {
                AppController.Cone2 = AppController.Cone2 + 10;

                AppController.TotalCoins -= 6;

                AppController.Coins -= 6;
            }

            else if (Type == 2)
            {
                AppController.Cone3 = AppController.Cone3 + 10;

                AppController.TotalCoins -= 8;

                AppController.Coins -= 8;
            }

            else if (Type == 3)
            {
                AppController.Scoop1 = AppController.Scoop1 + 10;

                AppController.TotalCoins -= 10;

                AppController.Coins -= 10;
            }

            else if (Type == 4)
            {
                AppController.Scoop2 = AppController.Scoop2 + 10;

                AppController.TotalCoins -= 10;

                AppController.Coins -= 10;
            }

            else if (Type == 5)
            {
                AppController.Scoop3 = AppController.Scoop3 + 10;

                AppController.TotalCoins -= 10;

                AppController.Coins -= 10;
            }

            else if (Type == 6)
            {
                AppController.Scoop4 = AppController.Scoop4 + 10;

                AppController.TotalCoins -= 10;

                AppController.Coins -= 10;
            }

            else if (Type == 7)
            {
                AppController.Scoop5 = AppController.Scoop5 + 10;

                AppController.TotalCoins -= 8;

                AppController.Coins -= 8;
            }

            else if (Type == 8)
            {
                AppController.Scoop6 = AppController.Scoop6 + 10;

                AppController.TotalCoins -= 15;

                AppController.Coins -= 15;
            }

            else if (Type == 9)
            {
                AppController.Cream1 = AppController.Cream1 + 10;

                AppController.TotalCoins -= 12;

                AppController.Coins -= 12;
            }

            else if (Type == 10)
            {
                AppController.Cream2 = AppController.Cream2 + 10;

                AppController.TotalCoins -= 15;

                AppController.Coins -= 15;
            }

            else if (Type == 11)
            {
                AppController.Cream3 = AppController.Cream3 + 10;

                AppController.TotalCoins -= 10;

                AppController.Coins -= 10;
            }

            else if (Type == 12)
            {
                AppController.Topping1 = AppController.Topping1 + 10;

                AppController.TotalCoins -= 8;

                AppController.Coins -= 8;
            }

            else if (Type == 13)
            {
                AppController.Topping2 = AppController.Topping2 + 10;

                AppController.TotalCoins -= 8;

                AppController.Coins -= 8;
            }

            else if (Type == 14)
            {
                AppController.Topping3 = AppController.Topping3 + 10;

                AppController.TotalCoins -= 10;

                AppController.Coins -= 10;
            }

            // Deactivating stops further Update calls. CurTime is cleared here because OnEnable
            // does not reset it, so the next countdown starts its first second from zero.
            gameObject.SetActive(false);
            CurTime = 0;
        }
    }
}
