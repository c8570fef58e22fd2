/*
 * Ends a level when Click runs. It saves the running total, judges the level against its coin
 * target and records a new best score. It then stops the background music and freezes time behind
 * either the game-over or the congratulations panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class BackToMainEvents : MonoBehaviour
{
    public int Type;
    public GameObject GameOver;
    public GameObject Shapes;
    public GameObject character;
    public GameObject Congrates;
    public Image Bar;
    public GameObject Shutter;
    public GameObject StorePop;
    public GameObject RecipeePop;
    public GameObject[] texts;
    public GameObject[] GameOverTexts;
    public GameObject CharacterScriptObj;
    public GameObject[] Closed_Shutter;
    public GameObject[] Positions;
    public GameObject[] Coins;
    public GameObject[] Eating;
    public GameObject ParentPop;
    public GameObject BtnHome;
    public GameObject CollideObj;
    GameObject gameMusic;

    // Start is called before the first frame update
    public virtual void Start()
    {

    }

    public virtual void Click()
    {
        Closed_Shutter[(0)].SetActive(true);
        Closed_Shutter[(1)].SetActive(true);

        CharacterScriptObj.SetActive(false);

        // The running total is stored before the result is judged, so it is kept whether the level
        // is won or lost.
        PlayerPrefs.SetInt("TotalScore", AppController.TotalCoins);


        // Reaching the target exactly counts as a win: with TargetCoins 300, 299 coins sets
        // GameOver and 300 sets Congrates.
        if (AppController.Coins < AppController.TargetCoins)
        {
            AppController.GameOver = true;
        }
        else
        {
            AppController.Congrates = true;
            // Best scores are kept per level under "Score" plus the level number and are only
            // overwritten by a higher score; a missing key reads as 0, so any first win above 0
            // coins is stored.
            if (AppController.Coins > PlayerPrefs.GetInt("Score" + AppController.SelectedLevels))
                PlayerPrefs.SetInt("Score" + AppController.SelectedLevels, AppController.Coins);
        }

        Shutter.SetActive(true);
        for (int i = 0; i < texts.Length; i++)
            texts[(i)].SetActive(false);

        if (AppController.GameOver)
        {

            // GamePlaySound.AudioBegin is cleared along with destroying the music object, the same
            // teardown DialogBtns uses before leaving a level.
            gameMusic = GameObject.Find("SoundObject");
            if (gameMusic)
            {
                GamePlaySound.AudioBegin = false;
                Destroy(gameMusic);
            }

            RecipeePop.SetActive(false);
            StorePop.SetActive(false);

            this.GameOverTexts[(0)].SetActive(true);
            this.GameOverTexts[(1)].SetActive(true);
            this.GameOverTexts[(2)].SetActive(true);

            GameOver.SetActive(true);
            character.SetActive(false);
            Shapes.SetActive(false);

            // Setting timeScale to 0 halts time-scaled motion while Update on the touch scripts
            // keeps running; IsPaused is the flag CatchCoins checks to ignore taps.
            Time.timeScale = 0;
            AppController.IsPaused = true;
        }
        else if (AppController.Congrates)
        {

            gameMusic = GameObject.Find("SoundObject");
            if (gameMusic)
            {
                GamePlaySound.AudioBegin = false;
                Destroy(gameMusic);
            }

            RecipeePop.SetActive(false);
            StorePop.SetActive(false);

            this.GameOverTexts[(0)].SetActive(true);
            this.GameOverTexts[(1)].SetActive(true);
            this.GameOverTexts[(2)].SetActive(true);

            Congrates.SetActive(true);
            character.SetActive(false);
            Shapes.SetActive(false);

            Time.timeScale = 0;
            AppController.IsPaused = true;
        }

        ParentPop.SetActive(false);
        if (Type == 1)
        {
            CollideObj.SetActive(false);
            BtnHome.SetActive(false);
        }
    }

    public virtual void Main()
    {
    }
}
