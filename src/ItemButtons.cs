/*
 * Handles single-touch taps on a 2D collider and, depending on btnType, places an item, clears
 * placed items, or starts a timed making phase. A btnType 0 tap checks the AppController counter
 * that matches Type. It then calls CheckPosition, which shows the first free of six slot objects,
 * marks that slot in AppController's shared flags and spends one unit. On some levels the tap also
 * brings a next object forward in z and sets an Animator float on the level's arrow. A btnType 1
 * tap deactivates GameController.PlacedObjects and clears all six slot flags. A btnType 2 tap
 * raises the static MakingAnim flag, which blocks taps on every instance until its Update timer
 * passes EndTime and sets AppController.IsMaking.
 */
using System;
using UnityEngine;
[System.Serializable]
public class ItemButtons : MonoBehaviour
{
    /// <summary>
    /// Role read by Update: 0 places the item named by Type, 1 clears placed items and slot flags,
    /// 2 starts the making timer; any other value only gets the press and release handling.
    /// </summary>
    public int btnType;
    /// <summary>
    /// Item index from 0 to 14 that chooses which AppController counter is checked in Update and
    /// decremented in CheckPosition; in Start, 0 also moves this object to z -2.
    /// </summary>
    public int Type;
    /// <summary>
    /// True from a handled tap until that touch ends or is canceled, so one touch acts at most once
    /// and only a handled press gets its scale restored.
    /// </summary>
    private bool detected;
    /// <summary>
    /// Shared by all instances: set by a btnType 2 tap and cleared when that button's timer ends;
    /// while it is true no instance accepts a tap.
    /// </summary>
    [NonSerialized] public static bool MakingAnim;
    /// <summary>
    /// Six slot objects whose indexes 0 to 5 follow AppController.IsPositionOne to IsPositionSix;
    /// CheckPosition activates the entry for the slot it fills.
    /// </summary>
    public GameObject[] RespectiveObjects;
    /// <summary>
    /// Shown in Start for btnType 0, and for btnType 2 shown on tap and hidden again when the
    /// making timer ends.
    /// </summary>
    public GameObject RespectiveObject;
    /// <summary>
    /// Moved to z -2 by most advancing steps, so the next tap lands on it instead of on this
    /// button.
    /// </summary>
    public GameObject NextObject;
    /// <summary>
    /// Turned off in Start for levels above 7 and on the steps that end a level's sequence.
    /// </summary>
    public GameObject ColliderObject;
    /// <summary>
    /// Indexed by Levels - 1, so levels 1 to 7 read entries 0 to 6.
    /// </summary>
    public GameObject[] Arrow;
    /// <summary>
    /// FirstNext to FifthNext are per-level targets for the Type 0 step on levels 2, 3, 4, 6 and 7;
    /// FirstNext also serves Type 8 on level 7.
    /// </summary>
    public GameObject FirstNext;
    public GameObject SecondNext;
    public GameObject ThirdNext;
    public GameObject ForthNext;
    public GameObject FifthNext;
    public GameObject SkipButton;
    /// <summary>
    /// Animator of the current level's Arrow entry, fetched in Start only when Levels is 7 or less.
    /// </summary>
    private Animator Anim;
    /// <summary>
    /// Seconds accumulated during the making phase; reset to 0 once it passes EndTime.
    /// </summary>
    private float CurTime;

    /// <summary>
    /// Making duration in seconds, set in Start from AppController.Pallet.
    /// </summary>
    private float EndTime;

    private bool FirstTime;

    public virtual void Start()
    {
        FirstTime = true;
        // Type 0 starts in front at z -2; each advancing tap pushes the tapped object back to 0
        // and pulls the next one to -2, moving the tap target along step by step.
        if (Type == 0)
        {
            SetPositionZ(gameObject, -2);
        }

        if (btnType == 0)
        {
            Debug.Log(gameObject.name);
            RespectiveObject.SetActive(true);
            // Levels 1 to 7 map to Arrow entries 0 to 6, for example level 3 reads Arrow[2]; above
            // 7 no Animator is fetched and ColliderObject is turned off.
            if (AppController.Levels <= 7)
            {
                Anim = (Animator)Arrow[AppController.Levels - 1].GetComponent(typeof(Animator));
            }
            else
            {
                ColliderObject.SetActive(false);
            }
        }

        // Pallet above 0 gives a 1 second making phase; 0 or less gives 3 seconds.
        if (AppController.Pallet > 0)
        {
            EndTime = 1;
        }
        else
        {
            EndTime = 3;
        }
    }

    public virtual void Update()
    {
        // Only frames with exactly one touch are handled; frames with two or more touches skip
        // both the press and the release checks.
        if (Input.touchCount == 1)
        {
            // The screen point is converted to world space and z is dropped so OverlapPoint tests
            // the 2D plane.
            Vector3 pos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            Vector2 wp = new Vector2(pos.x, pos.y);
            if (Input.GetTouch(0).phase == TouchPhase.Began && !detected)
            {
                    // When several colliders overlap, OverlapPoint returns the one with the lowest
                    // z, so the z changes made by SetPositionZ decide which button receives the
                    // tap. Taps are also ignored while making, after game over and when paused.
                    if ((((Collider2D)GetComponent(typeof(Collider2D))) == Physics2D.OverlapPoint(wp) && !detected && !ItemButtons.MakingAnim && !AppController.GameOver && !AppController.IsPaused))
                    {
                        if (btnType == 0)
                        {
                            // Each Type branch needs its counter above zero; with zero nothing is
                            // placed or spent, but the touch is still marked detected and its
                            // scale is restored on release.
                            if (Type == 0 && AppController.Cone1 > 0)
                            {
                                if (AppController.isMusic)
                                    AppController.ClickSound();
                                // Levels 1 and 5 share the 1_1To1_2 step; levels 2, 3, 4, 6 and 7
                                // each send Type 0 to their own next object and Animator
                                // parameter.
                                if (AppController.Levels == 1 || AppController.Levels == 5)
                                {
                                    SetPositionZ(NextObject, -2);
                                    SetPositionZ(gameObject, 0);
                                    Anim.SetFloat("1_1To1_2", 1);
                                }
                                else if (AppController.Levels == 2)
                                {
                                    SetPositionZ(FirstNext, -2);
                                    SetPositionZ(gameObject, 0);
                                    Anim.SetFloat("1_1To2_1", 1);
                                }
                                else if (AppController.Levels == 3)
                                {
                                    SetPositionZ(SecondNext, -2);
                                    SetPositionZ(gameObject, 0);
                                    Anim.SetFloat("1_1To3_1", 1);
                                }
                                else if (AppController.Levels == 4)
                                {
                                    SetPositionZ(ThirdNext, -2);
                                    SetPositionZ(gameObject, 0);
                                    Anim.SetFloat("1_1To4_1", 1);
                                }
                                else if (AppController.Levels == 6)
                                {
                                    SetPositionZ(ForthNext, -2);
                                    SetPositionZ(gameObject, 0);
                                    Anim.SetFloat("1_1To6_1", 1);
                                }
                                else if (AppController.Levels == 7)
                                {
                                    SetPositionZ(FifthNext, -2);
                                    SetPositionZ(gameObject, 0);
                                    Anim.SetFloat("1_1To7_1", 1);
                                }

                                // CheckPosition runs whatever the level, so the item is placed and
                                // spent even on levels with no branch above.
                                CheckPosition();
                                
                            }
                            else if (Type == 1 && AppController.Cone2 > 0)
                            {
                                if (AppController.isMusic)
                                    AppController.ClickSound();
                                if (AppController.Levels == 2)
                                {
                                    SetPositionZ(NextObject, -2);
                                    SetPositionZ(gameObject, 0);
                                    Anim.SetFloat("2_1To2_2", 1);
                                }
                                
                                CheckPosition();
                                
                            }else if (Type == 2 && AppController.Cone3 > 0)
                            {
                                if (AppController.isMusic)
                                    AppController.ClickSound();
                                if (AppController.Levels == 2)
                                {
                                    // This step finishes the sequence: instead of advancing an
                                    // animation it turns off ColliderObject, the level's Arrow
                                    // entry and SkipButton.
                                    ColliderObject.SetActive(false);
                                    SetPositionZ(gameObject, 0);
                                    Arrow[AppController.Levels - 1].SetActive(false);
                                    SkipButton.SetActive(false);
                                }
                                
                                CheckPosition();
                                
                            }
                            else if (Type == 3 && AppController.Scoop1 > 0)
                            {
                                if (AppController.isMusic)
                                    AppController.ClickSound();
                                if (AppController.Levels == 3)
                                {
                                    SetPositionZ(NextObject, -2);
                                    SetPositionZ(gameObject, 0);
                                    Anim.SetFloat("3_1To3_2", 1);
                                }

                                CheckPosition();
                                
                            }
                            else if (Type == 4 && AppController.Scoop2 > 0)
                            {
                                if (AppController.isMusic)
                                    AppController.ClickSound();
                                if (AppController.Levels == 7)
                                {
                                    SetPositionZ(NextObject, -2);
                                    SetPositionZ(gameObject, 0);
                                    Anim.SetFloat("7_1To4_2", 1);
                                }

                                CheckPosition();

                            }
                            else if (Type == 5 && AppController.Scoop3 > 0)
                            {
                                if (AppController.isMusic)
                                    AppController.ClickSound();
                                if (AppController.Levels == 3)
                                {
                                    ColliderObject.SetActive(false);
                                    SetPositionZ(gameObject, 0);
                                    Arrow[AppController.Levels - 1].SetActive(false);
                                    SkipButton.SetActive(false);
                                }

                                CheckPosition();

                            }
                            else if (Type == 6 && AppController.Scoop4 > 0)
                            {
                                if (AppController.isMusic)
                                    AppController.ClickSound();
                                if (AppController.Levels == 4)
                                {
                                    SetPositionZ(NextObject, -2);
                                    SetPositionZ(gameObject, 0);
                                    Anim.SetFloat("4_1To4_2", 1);
                                }

                                CheckPosition();

                            }
                            else if (Type == 7 && AppController.Scoop5 > 0)
                            {
                                if (AppController.isMusic)
                                    AppController.ClickSound();
                                if (AppController.Levels == 6)
                                {
                                    SetPositionZ(NextObject, -2);
                                    SetPositionZ(gameObject, 0);
                                    Anim.SetFloat("6_1To1_2", 1);
                                }

                                CheckPosition();

                            }
                            else if (Type == 8 && AppController.Scoop6 > 0)
                            {
                                if (AppController.isMusic)
                                    AppController.ClickSound();
                                if (AppController.Levels == 4)
                                {
                                    SetPositionZ(NextObject, -2);
                                    SetPositionZ(gameObject, 0);
                                    Anim.SetFloat("4_2To1_2", 1);
                                }
                                else if (AppController.Levels == 7)
                                {
                                    SetPositionZ(FirstNext, -2);
                                    SetPositionZ(gameObject, 0);
                                    Anim.SetFloat("4_2To7_2", 1);
                                }

                                CheckPosition();

                            }
                            else if (Type == 9 && AppController.Cream1 > 0)
                            {
                                if (AppController.isMusic)
                                    AppController.ClickSound();
                                // On levels 1 and 4 Type 9 ends the sequence, while on levels 5
                                // and 6 it advances through 1_2To5_1.
                                if (AppController.Levels == 1 || AppController.Levels == 4)
                                {
                                    ColliderObject.SetActive(false);
                                    SetPositionZ(gameObject, 0);
                                    Arrow[AppController.Levels - 1].SetActive(false);
                                    SkipButton.SetActive(false);
                                }
                                else if (AppController.Levels == 5 || AppController.Levels == 6)
                                {
                                    SetPositionZ(NextObject, -2);
                                    SetPositionZ(gameObject, 0);
                                    Anim.SetFloat("1_2To5_1", 1);
                                }

                                CheckPosition();

                            }
                            else if (Type == 10 && AppController.Cream2 > 0)
                            {
                                if (AppController.isMusic)
                                    AppController.ClickSound();
                                if (AppController.Levels == 7)
                                {
                                    ColliderObject.SetActive(false);
                                    SetPositionZ(gameObject, 0);
                                    Arrow[AppController.Levels - 1].SetActive(false);
                                    SkipButton.SetActive(false);
                                }

                                CheckPosition();

                            }
                            else if (Type == 11 && AppController.Cream3 > 0)
                            {
                                if (AppController.isMusic)
                                    AppController.ClickSound();
                                if (AppController.Levels == 5 || AppController.Levels == 6)
                                {
                                    ColliderObject.SetActive(false);
                                    SetPositionZ(gameObject, 0);
                                    Arrow[AppController.Levels - 1].SetActive(false);
                                    SkipButton.SetActive(false);
                                }
                                

                                CheckPosition();

                            }
                            else if (Type == 12 && AppController.Topping1 > 0)
                            {
                                // Types 12 to 14 have no level-specific step; a tap only places
                                // the item and spends one unit.
                                if (AppController.isMusic)
                                    AppController.ClickSound();
                                CheckPosition();

                            }
                            else if (Type == 13 && AppController.Topping2 > 0)
                            {
                                if (AppController.isMusic)
                                    AppController.ClickSound();
                                CheckPosition();

                            }
                            else if (Type == 14 && AppController.Topping3 > 0)
                            {
                                if (AppController.isMusic)
                                    AppController.ClickSound();
                                CheckPosition();

                            }
                        }
                        else if (btnType == 1)
                        {
                            if (AppController.isMusic)
                                AppController.ClickSound();
                            // Clearing every slot flag makes the next placement start again at
                            // RespectiveObjects[0]; units already spent on placed items are not
                            // returned.
                            GameController.DeActivateAll(GameController.PlacedObjects);
                            AppController.IsPositionSix = false;
                            AppController.IsPositionFive = false;
                            AppController.IsPositionFour = false;
                            AppController.IsPositionThree = false;
                            AppController.IsPositionTwo = false;
                            AppController.IsPositionOne = false;
                            // Press feedback: x and y shrink to 0.9 and are set back to 1 when the
                            // touch ends or is canceled.
                            Vector3 scale = gameObject.transform.localScale;
                            scale.x = .9f;
                            scale.y = .9f;
                            gameObject.transform.localScale = scale;
                        }
                        else if (btnType == 2)
                        {
                            if (AppController.isMusic)
                                ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).Play();
                            Vector3 scale = gameObject.transform.localScale;
                            scale.x = .9f;
                            scale.y = .9f;
                            gameObject.transform.localScale = scale;
                            // Setting the shared flag starts the timer below and blocks taps on
                            // every ItemButtons until it finishes.
                            ItemButtons.MakingAnim = true;
                            RespectiveObject.SetActive(true);
                        }

                        detected = true;
                    }
            }

            if (Input.GetTouch(0).phase == TouchPhase.Ended ||
                Input.GetTouch(0).phase == TouchPhase.Canceled)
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

        // Runs every frame, touch or not, and only on btnType 2 buttons. With EndTime 3, CurTime
        // grows by deltaTime until it exceeds 3, about three seconds. IsMaking is then raised,
        // RespectiveObject hidden, the timer reset and taps allowed again.
        if (ItemButtons.MakingAnim && btnType == 2)
        {
            if (CurTime > EndTime)
            {
                AppController.IsMaking = true;
                RespectiveObject.SetActive(false);
                CurTime = 0;
                ItemButtons.MakingAnim = false;
            }
            else
            {
                CurTime += 1 * Time.deltaTime;
            }
        }
    }

    /// <summary>
    /// Fills the first free slot in order One to Six by activating its RespectiveObjects entry and
    /// raising its flag, then spends one unit of the Type's counter only if a slot was free.
    /// slotFree is read before any flag changes; read afterwards, filling the last free slot would
    /// look like a full board and that item would not be charged. Example: One to Three set and
    /// Four free, so entry 3 is shown, IsPositionFour is set, and Type 4 lowers Scoop2 by one. With
    /// all six set, nothing is shown and nothing is spent.
    /// </summary>
    public virtual void CheckPosition()
    {
        bool slotFree = !AppController.IsPositionOne || !AppController.IsPositionTwo || !AppController.IsPositionThree || !AppController.IsPositionFour
            || !AppController.IsPositionFive || !AppController.IsPositionSix;
        if (!AppController.IsPositionOne)
        {
            RespectiveObjects[0].SetActive(true);
            AppController.IsPositionOne = true;
        }
        else if (!AppController.IsPositionTwo)
        {
            RespectiveObjects[1].SetActive(true);
            AppController.IsPositionTwo = true;
        }
        else if (!AppController.IsPositionThree)
        {
            RespectiveObjects[2].SetActive(true);
            AppController.IsPositionThree = true;
        }
        else if (!AppController.IsPositionFour)
        {
            RespectiveObjects[3].SetActive(true);
            AppController.IsPositionFour = true;
        }
        else if (!AppController.IsPositionFive)
        {
            RespectiveObjects[4].SetActive(true);
            AppController.IsPositionFive = true;
        }
        else if (!AppController.IsPositionSix)
        {
            RespectiveObjects[5].SetActive(true);
            AppController.IsPositionSix = true;
        }

        //make changes in count
        if (slotFree)
        {
            // Types map one to one onto counters: 0 to 2 are Cone1 to Cone3, 3 to 8 are Scoop1 to
            // Scoop6, 9 to 11 are Cream1 to Cream3, and 12 to 14 are Topping1 to Topping3; any
            // other Type spends nothing.
            if (Type == 0)
            {
                AppController.Cone1 -= 1;
            }
            else if (Type == 1)
            {
                AppController.Cone2 -= 1;

            }
            else if (Type == 2)
            {
                AppController.Cone3 -= 1;
            }
            else if (Type == 3)
            {
                AppController.Scoop1 -= 1;
            }
            else if (Type == 4)
            {
                AppController.Scoop2 -= 1;

            }
            else if (Type == 5)
            {
                AppController.Scoop3 -= 1;
            }
            else if (Type == 6)
            {
                AppController.Scoop4 -= 1;
            }
            else if (Type == 7)
            {
                AppController.Scoop5 -= 1;
            }
            else if (Type == 8)
            {
                AppController.Scoop6 -= 1;

            }
            else if (Type == 9)
            {
                AppController.Cream1 -= 1;
            }
            else if (Type == 10)
            {
                AppController.Cream2 -= 1;
            }
            else if (Type == 11)
            {
                AppController.Cream3 -= 1;
            }
            else if (Type == 12)
            {
                AppController.Topping1 -= 1;
            }
            else if (Type == 13)
            {
                AppController.Topping2 -= 1;
            }
            else if (Type == 14)
            {
                AppController.Topping3 -= 1;
            }
        }
    }

    /// <summary>
    /// transform.position returns a Vector3 copy, so z is changed on that copy and written back,
    /// leaving x and y unchanged.
    /// </summary>
    private static void SetPositionZ(GameObject target, float z)
    {
        Vector3 position = target.transform.position;
        position.z = z;
        target.transform.position = position;
    }
}
