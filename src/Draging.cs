/*
 * Drag-and-drop for a treat. A touch that starts on this collider grabs the object, which then
 * follows the finger while keeping the grab offset. On release it is tested against the four seat
 * targets in collid. A drop on an occupied seat marks that seat's CandyPos flag, adds stars
 * through IncreaseStars and hides the treat. Every release of a grabbed treat sends it back to
 * where it started.
 */
using System;
using UnityEngine;

[Serializable]
public class Draging : MonoBehaviour
{
    bool detected;
    /// <summary>
    /// Captured once in Start, so moving the object from elsewhere after that does not change where
    /// it returns to.
    /// </summary>
    Vector3 initialPosition;
    Vector2 offset;
    public GameObject[] collid;
    public GameObject[] Pos1Stars;
    public GameObject[] Pos2Stars;
    public GameObject[] Pos3Stars;
    public GameObject[] Pos4Stars;

    // Use this for initialization
    public virtual void Start()
    {
        initialPosition = transform.position;
    }
    // Update is called once per frame
    public virtual void Update()
    {

        if (Input.touchCount == 1)
        {
            Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            Vector2 touchPos = new Vector2(wp.x, wp.y);
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                if ((GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos)) && !detected)
                {    // If the finger is on the object
                    if (AppController.isMusic)
                        AppController.ClickSound();

                    // Touching 0.5 units right of the centre gives offset.x of -0.5, so the centre
                    // stays 0.5 left of the finger while dragging.
                    offset = new Vector2(transform.position.x - touchPos.x, transform.position.y - touchPos.y);
                    detected = true;
                }

            }

            if (detected)
            {
                transform.position = new Vector3(touchPos.x + offset.x, touchPos.y + offset.y, transform.position.z);
            }
            if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
            {
                if (detected)
                {

                    // Seats are tried in order 0 to 3, and the first whose renderer bounds overlap
                    // and whose position flag is set wins. A drop straddling two seats counts only
                    // for the lower index, and an empty seat never accepts.
                    if (this.gameObject.GetComponent<Renderer>().bounds.Intersects(collid[(0)].GetComponent<Renderer>().bounds) && AppController.position1)
                    {
                        AppController.CandyPos1 = true;
                        IncreaseStars(Pos1Stars);
                        this.gameObject.SetActive(false);
                    }
                    else if (this.gameObject.GetComponent<Renderer>().bounds.Intersects(collid[(1)].GetComponent<Renderer>().bounds) && AppController.position2)
                    {
                        AppController.CandyPos2 = true;
                        IncreaseStars(Pos2Stars);
                        this.gameObject.SetActive(false);
                    }
                    else if (this.gameObject.GetComponent<Renderer>().bounds.Intersects(collid[(2)].GetComponent<Renderer>().bounds) && AppController.position3)
                    {
                        AppController.CandyPos3 = true;
                        IncreaseStars(Pos3Stars);
                        this.gameObject.SetActive(false);
                    }
                    else if (this.gameObject.GetComponent<Renderer>().bounds.Intersects(collid[(3)].GetComponent<Renderer>().bounds) && AppController.position4)
                    {
                        AppController.CandyPos4 = true;
                        IncreaseStars(Pos4Stars);
                        this.gameObject.SetActive(false);
                    }

                    detected = false;
                    // The position is reset even after a successful drop, so the hidden treat is
                    // back at its start when shown again.
                    transform.position = initialPosition;
                }
            }
        }
    }

    /// <summary>
    /// Lights stars for one seat; arr needs at least three icons in order, and AppController.Desert
    /// sets how much one drop is worth.
    /// </summary>
    public virtual void IncreaseStars(GameObject[] arr)
    {

        // Desert 0 lights the first unlit star, so three drops reach three stars; with all three
        // lit, nothing changes.
        if (AppController.Desert == 0)
        {
            if (!(arr[(0)].activeInHierarchy))
            {
                arr[(0)].SetActive(true);
            }
            else if (!(arr[(1)].activeInHierarchy))
            {
                arr[(1)].SetActive(true);
            }
            else if (!(arr[(2)].activeInHierarchy))
            {
                arr[(2)].SetActive(true);
            }
        }

        // Desert 1 also relights the star before the new one, so with star 0 lit a drop lights 1
        // and 0. Desert above 1 lights all three at once, and a negative value lights none.
        if (AppController.Desert == 1)
        {

            if (!(arr[(0)].activeInHierarchy))
            {
                arr[(0)].SetActive(true);
            }
            else if (!(arr[(1)].activeInHierarchy))
            {
                arr[(1)].SetActive(true);
                arr[(0)].SetActive(true);
            }
            else if (!(arr[(2)].activeInHierarchy))
            {
                arr[(2)].SetActive(true);
                arr[(1)].SetActive(true);
            }
        }

        if (AppController.Desert > 1)
        {

            arr[(2)].SetActive(true);
            arr[(1)].SetActive(true);
            arr[(0)].SetActive(true);
        }
    }

    public virtual void Main()
    {


    }
}
