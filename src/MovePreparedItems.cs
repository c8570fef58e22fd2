/*
 * Moves a served order right every frame and tries to hand it to one of four customer positions as
 * it crosses each position's x band. VerifyObject decides a match against the GameController list
 * of items that position wants. On success, the highest active star of that position sets the
 * AppController star count and, with the coin machine on, adds coins. Then the position's wanted
 * items and Cha objects are hidden and its eating object is shown. An order that passes x 6.9
 * unserved wraps back to x -8 and tries again. All state it touches is static on AppController and
 * GameController.
 */
using System;
using UnityEngine;
/// <summary>
/// A finished order sliding right at 0.8 units per second. Each x band is one customer position (4
/// leftmost, 1 rightmost); if that customer is waiting for an item with this object's name it is
/// served.
/// </summary>
[System.Serializable]
public class MovePreparedItems : MonoBehaviour
{
    /// <summary>
    /// Each star array is read at indices 2, 1 and 0 for three, two and one stars, so each needs at
    /// least three entries; a lower star is only checked when every higher one is inactive.
    /// </summary>
    public GameObject[] Pos1Stars;
    public GameObject[] Pos2Stars;
    public GameObject[] Pos3Stars;
    public GameObject[] Pos4Stars;
    /// <summary>
    /// Needs four entries, one per position, since the branches below use indices 0 to 3.
    /// </summary>
    public GameObject[] RespectiveEating;
    public GameObject CoinSound;
    public virtual void Start()
    {
        // Replaces any value set in the Inspector; GameObject.Find returns null when no active
        // object has that name, so the coin sound object must be active in the scene when Start
        // runs.
        CoinSound = GameObject.Find("CoinSound");
    }

    public virtual void Update()
    {
        Vector3 position = gameObject.transform.position;
        // Speed is scaled by Time.deltaTime so it does not depend on frame rate; a full pass from
        // the wrap point -8 to 6.9 covers 14.9 units, about 18.6 seconds.
        position.x = gameObject.transform.position.x + .8f * Time.deltaTime;
        gameObject.transform.position = position;
        // Bands are checked each frame the object is inside them; VerifyObject destroys the object
        // on a match, so an order is served at most once.
        if (((gameObject.transform.position.x > -5.2f)) && ((gameObject.transform.position.x < -3.8f)))
        {
            // Position 4's band is 1.4 units wide, about 1.75 seconds of travel, and the match is
            // retried on every frame of that window; the other bands are 1 unit wide, about 1.25
            // seconds.
            if (VerifyObject(GameController.Pos4Items))
            {
                // The highest active star wins. Coins are ScoreToIncrease for 3 stars, minus 10
                // for 2, minus 20 for 1; with ScoreToIncrease 50 that is 50, 40 or 30. Stars are
                // recorded even without the coin machine.
                if (Pos4Stars[2].activeInHierarchy)
                {
                    AppController.Stars4 = 3;
                    if (AppController.IsCoinMachine)
                    {
                        // In every branch Coins and TotalCoins receive the same amount, so both
                        // grow together for each served order.
                        AppController.Coins = AppController.Coins + AppController.ScoreToIncrease;
                        AppController.TotalCoins = AppController.TotalCoins + AppController.ScoreToIncrease;
                    }
                }
                else if (Pos4Stars[1].activeInHierarchy)
                {
                    if (AppController.IsCoinMachine)
                    {
                        AppController.Coins = AppController.Coins + (AppController.ScoreToIncrease - 10);
                        AppController.TotalCoins = AppController.TotalCoins + (AppController.ScoreToIncrease - 10);
                    }

                    AppController.Stars4 = 2;
                }
                else if (Pos4Stars[0].activeInHierarchy)
                {
                    if (AppController.IsCoinMachine)
                    {
                        AppController.Coins = AppController.Coins + (AppController.ScoreToIncrease - 20);
                        AppController.TotalCoins = AppController.TotalCoins + (AppController.ScoreToIncrease - 20);
                    }
                    // If none of the three stars is active, no star count is written and no coins
                    // are added, yet the steps below still clear the customer and show it eating.
                    AppController.Stars4 = 1;
                }

                // Position is only freed and the coin sound played when the coin machine is
                // active.
                if (AppController.IsCoinMachine)
                {
                    AppController.position4 = false;

                    if (AppController.isMusic)
                        ((AudioSource)CoinSound.GetComponent(typeof(AudioSource))).Play();
                }
                // Clears the customer's remaining wanted items and Cha4 objects, then shows that
                // customer eating; RespectiveEating runs from position 1 at index 0 to position 4
                // at index 3.
                GameController.DeActivateAll(GameController.Pos4Items);
                GameController.DeActivateAll(GameController.Cha4);
                RespectiveEating[3].SetActive(true);
            }
        }
        else if (((gameObject.transform.position.x > -1.6f)) && ((gameObject.transform.position.x < -0.6f)))
        {
            // The bands do not overlap and the else-if chain checks at most one per frame; between
            // bands nothing happens.
            if (VerifyObject(GameController.Pos3Items))
            {
                        if (Pos3Stars[2].activeInHierarchy)
                        {
                            AppController.Stars3 = 3;
                            if (AppController.IsCoinMachine)
                            {
                                AppController.Coins = AppController.Coins + AppController.ScoreToIncrease;
                                AppController.TotalCoins = AppController.TotalCoins + AppController.ScoreToIncrease;
                            }

                        }
                        else if (Pos3Stars[1].activeInHierarchy)
                        {
                            AppController.Stars3 = 2;
                            if (AppController.IsCoinMachine)
                            {
                                AppController.Coins = AppController.Coins + (AppController.ScoreToIncrease - 10);
                                AppController.TotalCoins = AppController.TotalCoins + (AppController.ScoreToIncrease - 10);
                            }
                        }
                        else if (Pos3Stars[0].activeInHierarchy)
                        {
                            AppController.Stars3 = 1;
                            if (AppController.IsCoinMachine)
                            {
                                AppController.Coins = AppController.Coins + (AppController.ScoreToIncrease - 20);
                                AppController.TotalCoins = AppController.TotalCoins + (AppController.ScoreToIncrease - 20);
                            }
                        }

                        if (AppController.IsCoinMachine)
                        {
                            AppController.position3 = false;

                            if (AppController.isMusic)
                                ((AudioSource)CoinSound.GetComponent(typeof(AudioSource))).Play();
                        }
                        GameController.DeActivateAll(GameController.Pos3Items);
                        GameController.DeActivateAll(GameController.Cha3);
                        RespectiveEating[2].SetActive(true);
            }
        }
        else if (((gameObject.transform.position.x > 1.3f)) && ((gameObject.transform.position.x < 2.3f)))
        {
            // Same scoring steps as position 4, writing Stars2 and position2, clearing Cha2 and
            // showing RespectiveEating[1].
            if (VerifyObject(GameController.Pos2Items))
            {
                        if (Pos2Stars[2].activeInHierarchy)
                        {
                            AppController.Stars2 = 3;
                            if (AppController.IsCoinMachine)
                            {
                                AppController.Coins = AppController.Coins + AppController.ScoreToIncrease;
                                AppController.TotalCoins = AppController.TotalCoins + AppController.ScoreToIncrease;
                            }
                        }
                        else if (Pos2Stars[1].activeInHierarchy)
                        {
                            AppController.Stars2 = 2;
                            if (AppController.IsCoinMachine)
                            {
                                AppController.Coins = AppController.Coins + (AppController.ScoreToIncrease - 10);
                                AppController.TotalCoins = AppController.TotalCoins + (AppController.ScoreToIncrease - 10);
                            }
                        }
                        else if (Pos2Stars[0].activeInHierarchy)
                        {
                            AppController.Stars2 = 1;
                            if (AppController.IsCoinMachine)
                            {
                                AppController.Coins = AppController.Coins + (AppController.ScoreToIncrease - 20);
                                AppController.TotalCoins = AppController.TotalCoins + (AppController.ScoreToIncrease - 20);
                            }
                        }

                        if (AppController.IsCoinMachine)
                        {
                            AppController.position2 = false;

                            if (AppController.isMusic)
                                ((AudioSource)CoinSound.GetComponent(typeof(AudioSource))).Play();
                        }
                        GameController.DeActivateAll(GameController.Pos2Items);
                        GameController.DeActivateAll(GameController.Cha2);
                        RespectiveEating[1].SetActive(true);
            }
        }
        else if (((gameObject.transform.position.x > 4.5f)) && ((gameObject.transform.position.x < 5.5f)))
        {
            // Rightmost customer band, 4.5 to 5.5; an order not taken here drifts on to the wrap
            // check below.
            if (VerifyObject(GameController.Pos1Items))
            {
                        if (Pos1Stars[2].activeInHierarchy)
                        {
                            AppController.Stars1 = 3;
                            if (AppController.IsCoinMachine)
                            {
                                AppController.Coins = AppController.Coins + AppController.ScoreToIncrease;
                                AppController.TotalCoins = AppController.TotalCoins + AppController.ScoreToIncrease;
                            }
                        }
                        else if (Pos1Stars[1].activeInHierarchy)
                        {
                            AppController.Stars1 = 2;
                            if (AppController.IsCoinMachine)
                            {
                                AppController.Coins = AppController.Coins + (AppController.ScoreToIncrease - 10);
                                AppController.TotalCoins = AppController.TotalCoins + (AppController.ScoreToIncrease - 10);
                            }

                        }
                        else if (Pos1Stars[0].activeInHierarchy)
                        {
                            AppController.Stars1 = 1;
                            if (AppController.IsCoinMachine)
                            {
                                AppController.Coins = AppController.Coins + (AppController.ScoreToIncrease - 20);
                                AppController.TotalCoins = AppController.TotalCoins + (AppController.ScoreToIncrease - 20);
                            }
                        }

                        if (AppController.IsCoinMachine)
                        {
                            AppController.position1 = false;

                            if (AppController.isMusic)
                                ((AudioSource)CoinSound.GetComponent(typeof(AudioSource))).Play();
                        }
                        GameController.DeActivateAll(GameController.Pos1Items);
                        GameController.DeActivateAll(GameController.Cha1);
                        RespectiveEating[0].SetActive(true);
            }
        }
        else if ((gameObject.transform.position.x > 6.9f))
        {
            Vector3 resetPosition = gameObject.transform.position;
            // Resets to -8, left of position 4's band at -5.2, so an unserved order rides the
            // whole row again; only x changes, keeping y and z.
            resetPosition.x = -8;
            gameObject.transform.position = resetPosition;
        }
    }

    /// <summary>
    /// Compares by GameObject name, so the order's name must match the customer's wanted item
    /// exactly. Only active wanted items count; the first match is hidden and this order destroyed.
    /// Empty Items returns false.
    /// </summary>
    public virtual bool VerifyObject(GameObject[] Items)
    {
        // Scans in index order, so if two active entries share this order's name, the one with the
        // lower index is hidden.
        for (int i = 0; i < (Items).Length; i++)
        {
            if (Items[i].activeInHierarchy)
            {
                if (gameObject.name == Items[i].name)
                {
                    Items[i].SetActive(false);
                    // Unity destroys the object at the end of the frame, so the caller's scoring
                    // and clearing after this true return still run on this component.
                    Destroy(gameObject);
                    return true;
                }
            }
        }
        // No active entry had this name; the order keeps moving, and Update retries on the next
        // frame while it stays in the band.
        return false;
    }

    /// <summary>
    /// Empty; nothing calls it in the shown code.
    /// </summary>
    public virtual void CheckPos()
    {
    }
}
