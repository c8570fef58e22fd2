/*
 * Touch-driven button for 2D scenes: on the first frame of a single touch that lands on this
 * collider it plays a click. It then either loads scene lvlNumber (btnType 0) or swaps
 * PreviousScene for NextScene (btnType 1).
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class BtnNext : MonoBehaviour
{
    public int btnType;
    public int lvlNumber;
    /// <summary>
    /// Set on every touch start, hit or miss, and cleared when the touch ends or is cancelled, so
    /// one touch fires at most one action.
    /// </summary>
    bool detected;
    public GameObject PreviousScene;
    public GameObject NextScene;

    // Start is called before the first frame update
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {

        // Only one-finger input is handled; two or more simultaneous touches are ignored entirely.
        if (Input.touchCount == 1)
        {
            Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            Vector2 touchPos = new Vector2(wp.x, wp.y);
            if (Input.GetTouch(0).phase == TouchPhase.Began && !detected)
            {

                // If the finger is on the object
                if ((GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos)))
                {
                    if (btnType == 0)
                    {
                        if (AppController.isMusic)
                            AppController.ClickSound();

                        Application.LoadLevel(lvlNumber);
                    }
                    else if (btnType == 1)
                    {
                        if (AppController.isMusic)
                            AppController.ClickSound();

                        NextScene.SetActive(true);
                        PreviousScene.SetActive(false);
                    }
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
