/*
 * Quits when Escape, which Unity also reports for the Android back key, is pressed twice within
 * about one second. The first press sets ButtonCount to 1 and restarts ButtonCooler at 1. The
 * cooler drains by frame time, and once it reaches 0 or below the count drops back to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class MobileExit : MonoBehaviour
{

    public float ButtonCooler;
    public int ButtonCount;
    public GameObject popup;

    public MobileExit()
    {


        ButtonCooler = 1.0f;
    }

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {

            if (!(ButtonCooler <= 0.0f) && ButtonCount == 1)
            {
                Application.Quit();
            }
            else
            {
                ButtonCooler = 1.0f;
                ButtonCount = ButtonCount + 1;
            }
        }

        if (!(ButtonCooler <= 0.0f))
        {

            ButtonCooler -= 1 * Time.deltaTime;
        }
        else
        {
            ButtonCount = 0;
        }
    }

    public virtual void Main()
    {


    }
}
