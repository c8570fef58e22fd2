/*
 * Counts the whole seconds a customer at one of four positions has waited, hiding a star at 20, 40
 * and 60 seconds. At 60 it clears that position's items and character, frees the position and
 * raises Sad. Type, from 1 to 4, names the position. Serving a candy sets a shared CandyPos flag,
 * which the instance with the matching Type consumes by taking 25, 40 or 60 seconds off its count,
 * depending on Desert.
 */
using UnityEngine;

[System.Serializable]
public class StarsTimer : MonoBehaviour
{
    /// <summary>
    /// CurTime gathers frame time, and each time it passes EndTime (one second), seconds gains one.
    /// </summary>
    private float CurTime, EndTime = 1;
    public int Type;

    public GameObject[] Stars;
    public GameObject[] Characters;

    private int seconds = 0;
    /// <summary>
    /// Resets the count each time the object is enabled; CurTime keeps its value.
    /// </summary>
    public virtual void OnEnable() 
	{
        seconds = 0;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // The clock stops when GameOver or IsPaused is true.
        if (!AppController.GameOver && !AppController.IsPaused)
        {
            if (CurTime <= EndTime)
                CurTime += 1 * Time.deltaTime;
            else
            {
                seconds++;
                CurTime = 0;
            }
        }

        // Only the first set flag, in the order 1 to 4, is examined each frame. It stays set until
        // the instance whose Type matches clears it.
        if (AppController.CandyPos1)
        {
            if (Type == 1)
            {
                if (AppController.Desert == 0)
                {
                    // The count never drops below zero: 30 seconds with Desert 0 becomes 5, and 20
                    // seconds with Desert 1 becomes 0.
                    if (seconds - 25 > 0)
                        seconds -= 25;

                    else
                        seconds = 0;
                }

                else if (AppController.Desert == 1)
                {
                    if (seconds - 40 > 0)
                        seconds -= 40;
                    else
                        seconds = 0;
                }

                // A plain if works here because Desert above 1 excludes both earlier cases.
                if (AppController.Desert > 1)
                {
                    if (seconds - 60 > 0)
                        seconds -= 60;
                    else
                        seconds = 0;
                }
                // Clearing the flag makes each candy reduce the count only once.
                AppController.CandyPos1 = false;
            }
        }

        else if (AppController.CandyPos2)
        {
            if (Type == 2)
            {
                if (AppController.Desert == 0)
                {
                    if (seconds - 25 > 0)
                        seconds -= 25;

                    else
                        seconds = 0;
                }

                else if (AppController.Desert == 1)
                {
                    if (seconds - 40 > 0)
                        seconds -= 40;
                    else
                        seconds = 0;
                }

                if (AppController.Desert > 1)
                {
                    if (seconds - 60 > 0)
                        seconds -= 60;
                    else
                        seconds = 0;
                }
                AppController.CandyPos2 = false;
            }
        }

        else if (AppController.CandyPos3)
        {
            if (Type == 3)
            {
                if (AppController.Desert == 0)
                {
                    if (seconds - 25 > 0)
                        seconds -= 25;

                    else
                        seconds = 0;
                }

                else if (AppController.Desert == 1)
                {
                    if (seconds - 40 > 0)
                        seconds -= 40;

                    else
                        seconds = 0;
                }

                if (AppController.Desert > 1)
                {
                    if (seconds - 60 > 0)
                        seconds -= 60;

                    else
                        seconds = 0;
                }
                AppController.CandyPos3 = false;
            }
        }

        else if (AppController.CandyPos4)
        {
            if (Type == 4)
            {
                if (AppController.Desert == 0)
                {
                    if (seconds - 25 > 0)
                        seconds -= 25;

                    else
                        seconds = 0;
                }

                else if (AppController.Desert == 1)
                {
                    if (seconds - 40 > 0)
                        seconds -= 40;

                    else
                        seconds = 0;
                }

                if (AppController.Desert > 1)
                {
                    if (seconds - 60 > 0)
                        seconds -= 60;

                    else
                        seconds = 0;
                }
                AppController.CandyPos4 = false;
            }
        }

        // The count rises one at a time, so each mark is met. A star hidden here stays hidden even
        // if a candy later lowers the count.
        if (seconds == 20)
        {
            Stars[0].SetActive(false);
        }

        else if (seconds == 40)
            Stars[1].SetActive(false);

        else if (seconds == 60)
        {
            // The last star ends the wait: the position's item and character objects are
            // deactivated through GameController, and the position flag is cleared.
            Stars[2].SetActive(false);

            if (Type == 1)
            {
                GameController.DeActivateAll(GameController.Pos1Items);
                GameController.DeActivateAll(GameController.Cha1);

                AppController.position1 = false;
            }

            else if (Type == 2)
            {
                GameController.DeActivateAll(GameController.Pos2Items);
                GameController.DeActivateAll(GameController.Cha2);

                AppController.position2 = false;
            }

            else if (Type == 3)
            {
                GameController.DeActivateAll(GameController.Pos3Items);
                GameController.DeActivateAll(GameController.Cha3);

                AppController.position3 = false;
            }

            else if (Type == 4)
            {
                GameController.DeActivateAll(GameController.Pos4Items);
                GameController.DeActivateAll(GameController.Cha4);

                AppController.position4 = false;
            }

            Debug.Log("Star timer end");
            // Each timeout adds one to the shared Sad counter.
            AppController.Sad++;
        }
    }
}
