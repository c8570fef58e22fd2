/*
 * Exit confirmation popup handlers: Back hides the popup and undoes the pause by restoring time
 * and clearing IsPaused, while Confirm quits the application.
 */
using System;
using UnityEngine;

[Serializable]
public class GameEndEvents : MonoBehaviour
{

    public GameObject popup;

    public GameEndEvents()
    {



    }

    public virtual void Back()
    {

        Time.timeScale = 1;
        AppController.IsPaused = false;
        popup.SetActive(false);
    }

    public virtual void Confirm()
    {
        Application.Quit();
    }

    public virtual void Main()
    {
    }
}
