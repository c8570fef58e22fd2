/*
 * Spawns characters into four seats. Update rebuilds the shared AppController.position1..4
 * occupancy flags each frame from each seat's Positions, Coins and Eating objects. Every six
 * seconds, SelectCharacter activates the Positions object of a random free seat. The three arrays
 * must be index-aligned, with at least four entries.
 */
using System;
using UnityEngine;

[Serializable]
public class CharactersController : MonoBehaviour
{

    public GameObject[] Positions;
    public GameObject[] Coins;
    public GameObject[] Eating;
    public float timer;
    int seconds;

    // Use this for initialization
    public virtual void Start()
    {

        SelectCharacter();
    }

    // Update is called once per frame
    public virtual void Update()
    {

        if (Positions[(0)].activeInHierarchy || Coins[(0)].activeInHierarchy || Eating[(0)].activeInHierarchy)
            AppController.position1 = true;
        else
            AppController.position1 = false;

        if (Positions[(1)].activeInHierarchy || Coins[(1)].activeInHierarchy || Eating[(1)].activeInHierarchy)
            AppController.position2 = true;
        else
            AppController.position2 = false;

        if (Positions[(2)].activeInHierarchy || Coins[(2)].activeInHierarchy || Eating[(2)].activeInHierarchy)
            AppController.position3 = true;
        else
            AppController.position3 = false;

        if (Positions[(3)].activeInHierarchy || Coins[(3)].activeInHierarchy || Eating[(3)].activeInHierarchy)
            AppController.position4 = true;
        else
            AppController.position4 = false;

        timer += Time.deltaTime;
        // seconds equals 6 only while timer is in [6, 7); timer is reset to 0 right after
        // spawning, so at timer 6.02 a spawn happens and the next one waits another six seconds.
        seconds = (int)(timer % 60);

        if (seconds == 6)
        {
            SelectCharacter();
            timer = 0;
        }
    }

    public virtual void SelectCharacter()
    {
        // With all four seats flagged busy the method logs and returns without drawing a seat.
        if (AppController.position1 && AppController.position2 && AppController.position3 && AppController.position4)
        {
            Debug.Log("All are actvie");
        }
        else
        {
            // Range with ints excludes the upper bound, so r covers every seat index; a seat whose
            // objects are active is retried recursively until a free one is drawn.
            int r = UnityEngine.Random.Range(0, Positions.Length);
            if (Positions[(r)].activeInHierarchy || Coins[(r)].activeInHierarchy || Eating[(r)].activeInHierarchy)
            {
                SelectCharacter();
            }
            else
            {
                if (r == 3)
                    Debug.Log("Activate " + r);
                Positions[(r)].SetActive(true);
            }
        }
    }

    public virtual void Main()
    {
    }
}
