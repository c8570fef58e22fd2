/*
 * Each time this object is enabled it shows one random entry of SubObjects. From the second enable
 * on, it also shows the EatingObjects entry at the same index, so the two arrays must be
 * index-aligned.
 */
using System;
using UnityEngine;

[Serializable]
public class RandomPos : MonoBehaviour
{
    int r;
    public GameObject[] SubObjects;
    public GameObject[] EatingObjects;
    int Iterator;

    // Use this for initialization
    public virtual void OnEnable()
    {

        r = UnityEngine.Random.Range(0, SubObjects.Length);
        SubObjects[(r)].SetActive(true);

        if (Iterator > 0)
            EatingObjects[(r)].SetActive(true);

        Iterator++;
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
