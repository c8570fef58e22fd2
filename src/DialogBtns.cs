/*
 * Buttons for the pause and result dialogs, handled from raw touches. A hit shrinks the button to
 * 0.9 scale until the touch ends, and btnType chooses pause, resume, retry, home, next level or
 * the days popup. Several actions destroy the "SoundObject" music, reload a scene and restore
 * Time.timeScale, which survives scene loads. ClickPlay performs the resume action outside the
 * touch path.
 */
using System;
using UnityEngine;

[Serializable]
public class DialogBtns : MonoBehaviour
{
    public int btnType;
    bool detected;
    public GameObject PauseDialog;
    public GameObject DaysPopup;
    public GameObject gameMusic;
    public GameObject[] Texts;

    // Use this for initialization
    public virtual void Start()
    {

    }

    public virtual void ClickConfirm()
    {
    }

    /// <summary>
    /// Does the same as btnType 1 in Update.
    /// </summary>
    public virtual void ClickPlay()
    {
        if (AppController.isMusic)
            AppController.ClickSound();

        Time.timeScale = 1;
        PauseDialog.SetActive(false);
        AppController.IsPaused = false;
    }

    // Update is called once per frame
    public virtual void Update()
    {

        // Update keeps running while timeScale is 0, which is why these buttons still respond on a
        // paused or result screen.
        if (Input.touchCount == 1)
        {
            Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            Vector2 touchPos = new Vector2(wp.x, wp.y);
            if (Input.GetTouch(0).phase == TouchPhase.Began && !detected)
            {

                // If the finger is on the object
                if ((GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos)))
                {
                    // Only x and y are set, so z keeps its value; when the touch ends the scale
                    // goes back to 1, not to whatever it was before.
                    Vector3 scale = gameObject.transform.localScale;
                    scale.x = 0.9f;
                    scale.y = 0.9f;
                    gameObject.transform.localScale = scale;

                    if (btnType == 0)
                    {
                        if (AppController.isMusic)
                            AppController.ClickSound();

                        Time.timeScale = 0;
                        PauseDialog.SetActive(true);
                        AppController.IsPaused = true;
                    }
                    else if (btnType == 1)
                    {
                        if (AppController.isMusic)
                            AppController.ClickSound();

                        Time.timeScale = 1;
                        PauseDialog.SetActive(false);
                        AppController.IsPaused = false;
                    }
                    else if (btnType == 2)
                    {
                        Debug.Log("Retry");

                        if (AppController.isMusic)
                            AppController.ClickSound();

                        gameMusic = GameObject.Find("SoundObject");
                        if (gameMusic)
                        {
                            GamePlaySound.AudioBegin = false;
                            Destroy(gameMusic);
                        }
                        // The statements after LoadLevel still run in this frame, so the static
                        // Reset and the global time-scale restore apply to the reloaded scene.
                        Application.LoadLevel(Application.loadedLevel);

                        AppController.Reset();
                        Time.timeScale = 1;
                    }
                    else if (btnType == 3)
                    {
                        if (AppController.isMusic)
                            GetComponent<AudioSource>().Play();

                        AppController.Reset();
                        gameMusic = GameObject.Find("SoundObject");
                        if (gameMusic)
                        {
                            GamePlaySound.AudioBegin = false;
                            Destroy(gameMusic);
                        }
                        // Scene index 1 is loaded here, while Buttons loads index 2 to start a
                        // level.
                        Application.LoadLevel(1);
                        Time.timeScale = 1;
                    }
                    else if (btnType == 4)
                    {
                        if (AppController.isMusic)
                            AppController.ClickSound();

                        if (gameMusic)
                        {
                            GamePlaySound.AudioBegin = false;
                            gameMusic = GameObject.Find("SoundObject");
                            Destroy(gameMusic);
                        }

                        AppController.Reset();
                        Application.LoadLevel(Application.loadedLevel);
                        Time.timeScale = 1;

                        // Progress unlocks only when replaying the newest unlocked level while
                        // fewer than 60 are unlocked. With Levels 10 and SelectedLevels 10, the
                        // next level becomes 11 and the new count is saved under "Levels".
                        // ScoreToIncrease also rises by 5 and TargetCoins by 150. Replaying an
                        // older level changes none of these.
                        if (AppController.SelectedLevels == AppController.Levels && AppController.Levels < 60)
                        {

                            AppController.ScoreToIncrease += 5;
                            AppController.Levels += 1;
                            AppController.SelectedLevels += 1;
                            PlayerPrefs.SetInt("Levels", AppController.Levels);
                            AppController.TargetCoins += 150;
                        }
                    }
                    else if (btnType == 5)
                    {

                        if (AppController.isMusic)
                            AppController.ClickSound();

                        // The three Texts are hidden before DaysPopup is shown, so Texts needs at
                        // least three entries.
                        AppController.Reset();
                        this.Texts[(0)].SetActive(false);
                        this.Texts[(1)].SetActive(false);
                        this.Texts[(2)].SetActive(false);
                        DaysPopup.SetActive(true);
                    }
                }

                detected = true;
            }

            // detected is set on every touch start, hit or miss, so any touch ending resets the
            // scale to 1 and re-arms the button.
            if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
            {
                if (detected)
                {
                    Vector3 scale = gameObject.transform.localScale;
                    scale.x = 1;
                    scale.y = 1;
                    gameObject.transform.localScale = scale;
                    detected = false;
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
