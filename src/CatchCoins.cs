/*
 * Tap target for a coin left at a seat. A tap plays the parent's sound, starts the linked
 * animation and adds coins, scaled by that seat's star rating, to both the level and overall
 * totals. It then updates the target bar and hides the coin. btnType 0 to 3 names the seat, whose
 * rating is read from AppController.Stars1 to Stars4. Taps are ignored while GameOver or IsPaused
 * is set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class CatchCoins : MonoBehaviour
{
    public int btnType;
    /// <summary>
    /// One-touch latch: set when a touch begins, hit or miss, and cleared when that touch ends or
    /// is cancelled, so a single touch collects at most once.
    /// </summary>
    bool detected;
    public Image TargetBar;
    public GameObject RespectiveAnim;

    // Start is called before the first frame update
    public virtual void Start()
    {
    }

    // A coin hides itself on the frame its touch begins and never sees that touch end, so the
    // flag is cleared when it is shown again.
    public virtual void OnEnable()
    {
        detected = false;
    }

    // Update is called once per frame
    public virtual void Update()
    {

        // Only a single-finger touch is handled; the world position comes from the main camera so
        // it can be tested against 2D colliders.
        if (Input.touchCount == 1)
        {
            Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            Vector2 touchPos = new Vector2(wp.x, wp.y);
            if (Input.GetTouch(0).phase == TouchPhase.Began && !detected)
            {

                // If the finger is on the object
                if ((GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos)) && !detected && !AppController.GameOver && !AppController.IsPaused)
                {
                    if (AppController.isMusic)
                        transform.parent.GetComponent<AudioSource>().Play();

                    if (btnType == 0)
                    {
                        RespectiveAnim.SetActive(true);
                        // Payout by stars: 3 gives ScoreToIncrease, 2 gives 10 less and 1 gives 20
                        // less, so with ScoreToIncrease 50 that is 50, 40 or 30. Any other star
                        // count, such as 0, adds nothing, though the animation still starts and
                        // the coin still hides.
                        if (AppController.Stars1 == 3)
                        {
                            AppController.Coins += AppController.ScoreToIncrease;
                            AppController.TotalCoins += AppController.ScoreToIncrease;
                        }
                        else if (AppController.Stars1 == 2)
                        {
                            AppController.Coins += AppController.ScoreToIncrease - 10;
                            AppController.TotalCoins += AppController.ScoreToIncrease - 10;
                        }
                        else if (AppController.Stars1 == 1)
                        {
                            AppController.Coins += AppController.ScoreToIncrease - 20;
                            AppController.TotalCoins += AppController.ScoreToIncrease - 20;
                        }
                    }
                    else if (btnType == 1)
                    {
                        // Same payout rule as the seat above, read from Stars2; the four branches
                        // differ only in which star count they use.
                        RespectiveAnim.SetActive(true);

                        if (AppController.Stars2 == 3)
                        {
                            AppController.Coins += AppController.ScoreToIncrease;
                            AppController.TotalCoins += AppController.ScoreToIncrease;
                        }
                        else if (AppController.Stars2 == 2)
                        {
                            AppController.Coins += AppController.ScoreToIncrease - 10;
                            AppController.TotalCoins += AppController.ScoreToIncrease - 10;
                        }
                        else if (AppController.Stars2 == 1)
                        {
                            AppController.Coins += AppController.ScoreToIncrease - 20;
                            AppController.TotalCoins += AppController.ScoreToIncrease - 20;
                        }
                    }
                    else if (btnType == 2)
                    {
                        RespectiveAnim.SetActive(true);

                        if (AppController.Stars3 == 3)
                        {
                            AppController.Coins += AppController.ScoreToIncrease;
                            AppController.TotalCoins += AppController.ScoreToIncrease;
                        }
                        else if (AppController.Stars3 == 2)
                        {
                            AppController.Coins += AppController.ScoreToIncrease - 10;
                            AppController.TotalCoins += AppController.ScoreToIncrease - 10;
                        }
                        else if (AppController.Stars3 == 1)
                        {
                            AppController.Coins += AppController.ScoreToIncrease - 20;
                            AppController.TotalCoins += AppController.ScoreToIncrease - 20;
                        }
                    }
                    else if (btnType == 3)
                    {
                        RespectiveAnim.SetActive(true);

                        if (AppController.Stars4 == 3)
                        {
                            AppController.Coins += AppController.ScoreToIncrease;
                            AppController.TotalCoins += AppController.ScoreToIncrease;
                        }
                        else if (AppController.Stars4 == 2)
                        {
                            AppController.Coins += AppController.ScoreToIncrease - 10;
                            AppController.TotalCoins += AppController.ScoreToIncrease - 10;
                        }
                        else if (AppController.Stars4 == 1)
                        {
                            AppController.Coins += AppController.ScoreToIncrease - 20;
                            AppController.TotalCoins += AppController.ScoreToIncrease - 20;
                        }
                    }

                    // Fill is Coins as a fraction of TargetCoins, so 150 of 300 gives 0.5;
                    // Image.fillAmount is clamped to 0..1, so a total past the target shows a full
                    // bar.
                    TargetBar.fillAmount = 1.0f / AppController.TargetCoins * AppController.Coins;
                    this.gameObject.SetActive(false);
                }

                detected = true;
            }

            if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
            {
                if (detected)
                    detected = false;
            }
        }
    }


    public virtual void Main()
    {


    }
}
