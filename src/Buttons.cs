/*
 * Menu and level-select button driven by raw touches like BtnNext. btnType decides the action: 0
 * swaps scrollers, 1 starts the level named by the object, 2 only shows a locked or unlocked look
 * at start, and 3 closes a scroller.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Buttons : MonoBehaviour
{
    public int btnType;
    public int Type;
    bool detected;
    public GameObject PreviousScroller;
    public GameObject NextScroller;
    public GameObject On;
    public GameObject Off;
    public GameObject[] Texts;

    // Start is called before the first frame update
    public virtual void Start()
    {

        if (btnType == 2)
        {

            // The object's name must be an integer level number or int.Parse throws; with Levels
            // 4, a button named "4" shows On and one named "5" shows Off.
            if (AppController.Levels >= int.Parse(this.gameObject.name))
            {
                On.SetActive(true);
                Off.SetActive(false);
            }
            else
            {
                Off.SetActive(true);
                On.SetActive(false);
            }
        }
    }

    // Update is called once per frame
    public virtual void Update()
    {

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

                        NextScroller.SetActive(true);
                        PreviousScroller.SetActive(false);
                    }
                    else if (btnType == 1)
                    {
                        if (AppController.isMusic)
                            AppController.ClickSound();

                        // The level number also comes from the object name; AppController.Reset
                        // and timeScale 1 run before scene index 2 loads, so a frozen time scale
                        // from a previous result screen does not carry over.
                        AppController.SelectedLevels = int.Parse(this.gameObject.name);
                        AppController.Reset();
                        Time.timeScale = 1;
                        Application.LoadLevel(2);
                    }

                    // This is a separate if rather than else-if, but btnType can match only one
                    // branch, so at most one action runs per touch.
                    if (btnType == 3)
                    {
                        if (AppController.isMusic)
                            AppController.ClickSound();

                        // With Type 1 the three Texts objects are shown again as the scroller
                        // closes; other Type values only close it.
                        if (Type == 1)
                        {
                            this.Texts[(0)].SetActive(true);
                            this.Texts[(1)].SetActive(true);
                            this.Texts[(2)].SetActive(true);
                        }

                        NextScroller.SetActive(false);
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
