/*
 * Collects tagged scene objects into static arrays and hides all of them. It then shows the
 * character controller, and shows the coin machine when AppController.IsCoinMachine is set. Each
 * frame it checks AppController.IsMaking. When that flag is set, Make retags every placed object
 * that is still visible as ActiveObjects and raises AppController.IsCheck.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;


[Serializable]
public class GameController : MonoBehaviour
{
    public GameObject CharController;
    public GameObject CoinsMachine;
    [NonSerialized]
    public static GameObject[] PlacedObjects, Pos1Items, Pos2Items, Pos3Items, Pos4Items, Cha1, Cha2, Cha3, Cha4;
    public virtual void Start()
    {
        if(AppController.IsCoinMachine)
            CoinsMachine.SetActive(true);
        // FindGameObjectsWithTag returns only active objects, so these must be active when the
        // scene loads to be collected at all.
        PlacedObjects = GameObject.FindGameObjectsWithTag("PlacedObjects");

        Pos1Items = GameObject.FindGameObjectsWithTag("Pos1");
        Pos2Items = GameObject.FindGameObjectsWithTag("Pos2");
        Pos3Items = GameObject.FindGameObjectsWithTag("Pos3");
        Pos4Items = GameObject.FindGameObjectsWithTag("Pos4");

        Cha1 = GameObject.FindGameObjectsWithTag("Cha1");
        Cha2 = GameObject.FindGameObjectsWithTag("Cha2");
        Cha3 = GameObject.FindGameObjectsWithTag("Cha3");
        Cha4 = GameObject.FindGameObjectsWithTag("Cha4");

        DeActivateAll(PlacedObjects);

        DeActivateAll(Pos1Items);
        DeActivateAll(Pos2Items);
        DeActivateAll(Pos3Items);
        DeActivateAll(Pos4Items);

        DeActivateAll(Cha1);
        DeActivateAll(Cha2);
        DeActivateAll(Cha3);
        DeActivateAll(Cha4);



        // This runs after the hiding, so the controller is shown even if it carries one of the
        // tags above.
        CharController.SetActive(true);
    }
    public static void DeActivateAll(GameObject[] Obj)
    {
        for (int i = 0; i < Obj.Length; i++)
            Obj[i].SetActive(false);
    }
    public virtual void Update()
    {
        if (AppController.IsMaking)
        {
            Make();
            // Cleared after Make, so each request runs exactly one pass.
            AppController.IsMaking = false;
        }
    }


    public virtual void Make()
    {
        for (int i = 0; i < PlacedObjects.Length; i++)
        {
            if (PlacedObjects[i].activeInHierarchy)
            {
                // The array still holds retagged objects, because it was filled once in Start.
                PlacedObjects[i].tag = "ActiveObjects";
            }
        }
        AppController.IsCheck = true;
    }
}
