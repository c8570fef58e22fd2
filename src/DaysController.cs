/*
 * Level-select label: the object's name is its level number. Levels above AppController.Levels are
 * hidden, and unlocked ones show their saved best score, or 0 when none was saved.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class DaysController : MonoBehaviour
{

    public DaysController()
    {


    }

    // Use this for initialization
    public virtual void Start()
    {

        if (int.Parse(this.gameObject.name) > AppController.Levels)
        {
            this.gameObject.SetActive(false);
        }
        else
        {

            this.gameObject.GetComponent<Text>().text = PlayerPrefs.GetInt("Score" + this.gameObject.name).ToString();
        }
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
