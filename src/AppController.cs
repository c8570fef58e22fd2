/*
 * Holds game-wide state in static fields, so any script can read or write it without an instance
 * and the values survive scene loads. Reset clears the per-round values: coins earned, smile, sad
 * and star counters, position and candy flags, and the pause and finish flags. Totals, level
 * progress and ingredient counts keep their values. The two sound helpers look up a scene object
 * by name and play its AudioSource.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class AppController : MonoBehaviour
{
    /// <summary>
    /// Flags given "= true" start true; every other flag starts false.
    /// </summary>
    [NonSerialized]
    public static bool adMobCall = true, adMobShow = true, AdColonyCacheVideo = true, AdColonyCacheRewardedVideo = true, CacheCB = true, NoAds = true, isSound = true, isMusic = true, InterstitialCall, InterstitialShow, CacheVideo, ShowVideo, AdColonyShowVideo, AdColonyShowRewardedVideo, AdColonyRewardedAvailable, ShowCB, DestroyBanner, PurchaseDone, PopActive, IsPositionOne, IsPositionTwo, IsPositionThree, IsPositionFour, IsPositionFive, IsPositionSix, isDialogue, position1, position2, position3, position4, GameOver, IsPaused, Congrates, IsMaking, IsCheck, CandyPos1, CandyPos2, CandyPos3, CandyPos4, IsCoinMachine, IsPlayingFirstTime, TimeEnd;
    [NonSerialized]
    public static int Coins, TotalCoins, Smiles, Sad, Stars1, Stars2, Stars3, Stars4, Levels = 1, SelectedLevels = 1, isPurchased, TargetCoins = 300;
    [NonSerialized]
    public static int Telephone, Chair, Desert, Table, Pallet, Theme;
    /// <summary>
    /// Reset never touches these ingredient values, so changes made during play carry into later
    /// rounds.
    /// </summary>
    [NonSerialized]
    public static int Ban1 = 10, Ban2 = 10, Ban3 = 10, Pettice = 5, Roll = 7, Cheese = 13, Tomato = 8, Salad = 8, Fries = 5, Ketchup = 10, Mayo = 10, Mustard = 10;
    [NonSerialized]
    public static int Juice1 = 12, Juice2 = 12, Juice3 = 12, Cone1 = 10, Cone2 = 10, Cone3 = 10, Scoop1 = 6, Scoop2 = 6, Scoop3 = 6, Scoop4 = 6, Scoop5 = 6, Scoop6 = 6, Cream1 = 8, Cream2 = 8,
    Cream3 = 8, Topping1 = 12, Topping2 = 12, Topping3 = 12, ScoreToIncrease = 35;
    public static void Reset()
    {
        Coins = 0;
        IsPositionOne = false;
        IsPositionTwo = false;
        IsPositionThree = false;
        IsPositionFour = false;
        IsPositionFive = false;
        IsPositionSix = false;
        TimeEnd = false;
        position1 = false;
        position2 = false;
        position3 = false;
        position4 = false;
        Smiles = 0;
        Sad = 0;
        Stars1 = 0;
        Stars2 = 0;
        Stars3 = 0;
        Stars4 = 0;

        GameOver = false;
        IsPaused = false;
        Congrates = false;
        IsMaking = false;
        IsCheck = false;
        // Clears this flag together with IsMaking, so a reset during making leaves neither of them
        // set.
        ItemButtons.MakingAnim = false;

        CandyPos1 = false;
        CandyPos2 = false;
        CandyPos3 = false;
        CandyPos4 = false;

    }
    public static void ClickSound()
    {
        // Find returns null when no active object has this name, and GetComponent then throws; the
        // scene must hold an active ClickObj that has an AudioSource.
        GameObject go = GameObject.Find("ClickObj");
        go.GetComponent<AudioSource>().Play();
    }
    public static void EatSound()
    {
        // Same requirement: the scene needs an active EatSound object with an AudioSource.
        GameObject go = GameObject.Find("EatSound");
        go.GetComponent<AudioSource>().Play();
    }

}
