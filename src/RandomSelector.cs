/*
 * Shows variants limited by progress. ObjType 2 turns on the first min(Levels, 7) SubObjects once
 * at Start. ObjType 1 picks one of those on every enable and lights all three Stars, and any other
 * ObjType picks from all SubObjects.
 */
using System;
using UnityEngine;

[Serializable]
public class RandomSelector : MonoBehaviour
{

    public GameObject[] SubObjects;
    public GameObject[] Stars;
    public int ObjType;
    int r;

    // Use this for initialization
    public virtual void Start()
    {

        if (ObjType == 2)
        {
            if (AppController.Levels < 7)
            {

                for (int i = 0; i < AppController.Levels; i++)
                    SubObjects[(i)].SetActive(true);
            }
            else
            {

                for (int i = 0; i < 7; i++)
                    SubObjects[(i)].SetActive(true);
            }
        }
    }

    public virtual void OnEnable()
    {

        if (ObjType == 1)
        {

            // Range excludes its upper bound, so with Levels 3 r is 0, 1 or 2, and from Levels 7
            // up it is 0 to 6.
            if (AppController.Levels < 7)
                r = UnityEngine.Random.Range(0, AppController.Levels);
            else
                r = UnityEngine.Random.Range(0, 7);

            SubObjects[(r)].SetActive(true);

            for (int i = 0; i < 3; i++)
                Stars[(i)].SetActive(true);
        }
        else if (ObjType != 1 && ObjType != 2)
        {
            r = UnityEngine.Random.Range(0, SubObjects.Length);
            SubObjects[(r)].SetActive(true);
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
