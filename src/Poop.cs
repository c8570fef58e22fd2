/*
 * Plays its AudioSource on Awake when music is on, then drifts right at 0.5 units per second and
 * jumps back to x -8 once past x 6.9, looping.
 */
using System;
using UnityEngine;
[System.Serializable]
public class Poop : MonoBehaviour
{
    public virtual void Awake()
    {
        if (AppController.isMusic)
            gameObject.GetComponent<AudioSource>().Play();
    }

    public virtual void Update()
    {
        Vector3 position = gameObject.transform.position;
        position.x = gameObject.transform.position.x + .5f * Time.deltaTime;
        gameObject.transform.position = position;
        if ((gameObject.transform.position.x > 6.9f))
        {
            Vector3 resetPosition = gameObject.transform.position;
            resetPosition.x = -8;
            gameObject.transform.position = resetPosition;
        }
    }
}
