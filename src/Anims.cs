/*
 * Animation-side callbacks for a seated character: each public method performs one step of a
 * sequence. The steps toggle popups, star icons or the object itself, and update shared counters
 * and seat flags in AppController.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Anims : MonoBehaviour
{
    public int Type;
    public GameObject Popup;
    public GameObject Parent;
    public GameObject[] Stars;

    public virtual void PlaySound()
    {

        if (AppController.isMusic)
            GetComponent<AudioSource>().Play();
    }

    public virtual void StopSound()
    {

        if (GetComponent<AudioSource>().isPlaying)
            GetComponent<AudioSource>().Stop();
    }

    public virtual void EatingAnim()
    {

        // The popup is skipped when AppController.IsCoinMachine is set; the smile count and the
        // hiding of both objects happen either way.
        if (!(AppController.IsCoinMachine))
            Popup.SetActive(true);

        AppController.Smiles++;
        Parent.SetActive(false);
        this.gameObject.SetActive(false);
    }

    public virtual void ExpressDeliverAnim()
    {

        this.gameObject.SetActive(false);
    }

    public virtual void CharactersAnim()
    {

        // Type 1 to 4 picks which seat flag to mark occupied; any other value marks none but still
        // shows the popup.
        if (Type == 1)
            AppController.position1 = true;
        else if (Type == 2)
            AppController.position2 = true;
        else if (Type == 3)
            AppController.position3 = true;
        else if (Type == 4)
            AppController.position4 = true;

        Popup.SetActive(true);
        Debug.Log("Pos4 " + AppController.position4);
    }

    public virtual void StarOne()
    {

        Stars[0].SetActive(false);
    }

    public virtual void StarTwo()
    {

        Stars[1].SetActive(false);
    }

    public virtual void StarThree()
    {

        Stars[2].SetActive(false);
    }

    public virtual void Main()
    {
    }
}
