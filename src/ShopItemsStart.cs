/*
 * At start, shows the owned variant of a shop item by using a shared AppController level, chosen
 * by Type, as the index into RespectiveObjects.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class ShopItemsStart : MonoBehaviour
{
    public int Type;

    public GameObject[] RespectiveObjects;

    public GameObject[] Plate;

    // Use this for initialization
    public virtual void Start ()
	{
		if (Type == 0)
			RespectiveObjects [AppController.Telephone].SetActive (true);

		else if (Type == 1)
			RespectiveObjects [AppController.Chair].SetActive (true);

		else if (Type == 2)
			RespectiveObjects [AppController.Desert].SetActive (true);

		else if (Type == 3) 
		{
			RespectiveObjects [AppController.Table].SetActive (true);

			// Any pallet purchase shows Plate 0; with Pallet at zero, Plate 1 shows instead and
			// the other is hidden.
			if(AppController.Pallet > 0)
			{
				Plate [0].SetActive (true);
				Plate [1].SetActive (false);
			}

			else
			{
				Plate [1].SetActive (true);
				Plate [0].SetActive (false);
			}
		}

		else if (Type == 4) 
		{
			RespectiveObjects [AppController.Theme].SetActive (true);
		}
	}

	// Update is called once per frame
	public virtual void Update ()
    {

	}
}
