/*
 * Every frame, switches between two alternative objects for one store item, based on
 * AppController's coin count and level progress. Each Type has its own coin and level thresholds,
 * both inclusive. When both are met the second object is shown, otherwise the first.
 */
using UnityEngine;

[System.Serializable]
public class StoreController : MonoBehaviour {
	
	/// <summary>
	/// Picks the threshold pair in Update; values outside 0 to 14 match no branch and leave both
	/// objects as they are.
	/// </summary>
	public int Type;
	
	/// <summary>
	/// Needs at least two entries: index 0 is shown while the thresholds are unmet, index 1 once
	/// they are met.
	/// </summary>
	public GameObject[] RespectiveObject;
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		// Thresholds as coins then levels: 0 is 6 and 1, 1 is 6 and 2, 2 is 10 and 2, 3 is 12 and
		// 7, 4 is 8 and 3, 5 is 8 and 7, 6 is 15 and 3, 7 is 8 and 6, 8 is 10 and 6, 9 is 8 and 7,
		// 10 is 10 and 5, 11 is 10 and 4, 12 is 10 and 5, 13 is 15 and 1, 14 is 10 and 4.
		if(Type==(0))
		{
			// Example: with 6 coins and Levels at 1, Type 0 shows index 1, while Type 1 still
			// shows index 0 because it needs Levels of 2.
			if(AppController.Coins>=(6)&&AppController.Levels>=(1))
			{
			// The check uses AppController.Coins rather than TotalCoins.
			RespectiveObject[0].SetActive(false);
			RespectiveObject[1].SetActive(true);
			}
			else
			{
			RespectiveObject[1].SetActive(false);
			RespectiveObject[0].SetActive(true);
			}
		}
		
		else if(Type==(1))
		{
			if(AppController.Coins>=(6)&&AppController.Levels>=(2))
			{
			RespectiveObject[0].SetActive(false);
			RespectiveObject[1].SetActive(true);
			}
			else
			{
			RespectiveObject[1].SetActive(false);
			RespectiveObject[0].SetActive(true);
			}
		}
		else if(Type==(2))
		{
			if(AppController.Coins>=(10)&&AppController.Levels>=(2))
			{
			RespectiveObject[0].SetActive(false);
			RespectiveObject[1].SetActive(true);
			}
			else
			{
			RespectiveObject[1].SetActive(false);
			RespectiveObject[0].SetActive(true);
			}
		}
		else if(Type==(3))
		{
			if(AppController.Coins>=(12)&&AppController.Levels>=(7))
			{
			RespectiveObject[0].SetActive(false);
			RespectiveObject[1].SetActive(true);
			}
			else
			{
			RespectiveObject[1].SetActive(false);
			RespectiveObject[0].SetActive(true);
			}
		}
		else if(Type==(4))
		{
			if(AppController.Coins>=(8)&&AppController.Levels>=(3))
			{
			RespectiveObject[0].SetActive(false);
			RespectiveObject[1].SetActive(true);
			}
			else
			{
			RespectiveObject[1].SetActive(false);
			RespectiveObject[0].SetActive(true);
			}
		}
		else if(Type==(5))
		{
			if(AppController.Coins>=(8)&&AppController.Levels>=(7))
			{
			RespectiveObject[0].SetActive(false);
			RespectiveObject[1].SetActive(true);
			}
			else
			{
			RespectiveObject[1].SetActive(false);
			RespectiveObject[0].SetActive(true);
			}
		}
		else if(Type==(6))
		{
			if(AppController.Coins>=(15)&&AppController.Levels>=(3))
			{
			RespectiveObject[0].SetActive(false);
			RespectiveObject[1].SetActive(true);
			}
			else
			{
			RespectiveObject[1].SetActive(false);
			RespectiveObject[0].SetActive(true);
			}
		}
		else if(Type==(7))
		{
			if(AppController.Coins>=(8)&&AppController.Levels>=(6))
			{
			RespectiveObject[0].SetActive(false);
			RespectiveObject[1].SetActive(true);
			}
			else
			{
			RespectiveObject[1].SetActive(false);
			RespectiveObject[0].SetActive(true);
			}
		}
		else if(Type==(8))
		{
			if(AppController.Coins>=(10)&&AppController.Levels>=(6))
			{
			RespectiveObject[0].SetActive(false);
			RespectiveObject[1].SetActive(true);
			}
			else
			{
			RespectiveObject[1].SetActive(false);
			RespectiveObject[0].SetActive(true);
			}
		}
		else if(Type==(9))
		{
			if(AppController.Coins>=(8)&&AppController.Levels>=(7))
			{
			RespectiveObject[0].SetActive(false);
			RespectiveObject[1].SetActive(true);
			}
			else
			{
			RespectiveObject[1].SetActive(false);
			RespectiveObject[0].SetActive(true);
			}
		}
		else if(Type==(10))
		{
			if(AppController.Coins>=(10)&&AppController.Levels>=(5))
			{
			RespectiveObject[0].SetActive(false);
			RespectiveObject[1].SetActive(true);
			}
			else
			{
			RespectiveObject[1].SetActive(false);
			RespectiveObject[0].SetActive(true);
			}
		}
		else if(Type==(11))
		{
			if(AppController.Coins>=(10)&&AppController.Levels>=(4))
			{
			RespectiveObject[0].SetActive(false);
			RespectiveObject[1].SetActive(true);
			}
			else
			{
			RespectiveObject[1].SetActive(false);
			RespectiveObject[0].SetActive(true);
			}
		}
		else if(Type==(12))
		{
			if(AppController.Coins>=(10)&&AppController.Levels>=(5))
			{
			RespectiveObject[0].SetActive(false);
			RespectiveObject[1].SetActive(true);
			}
			else
			{
			RespectiveObject[1].SetActive(false);
			RespectiveObject[0].SetActive(true);
			}
		}
		else if(Type==(13))
		{
			if(AppController.Coins>=(15)&&AppController.Levels>=(1))
			{
			RespectiveObject[0].SetActive(false);
			RespectiveObject[1].SetActive(true);
			}
			else
			{
			RespectiveObject[1].SetActive(false);
			RespectiveObject[0].SetActive(true);
			}
		}
		else if(Type==(14))
		{
			if(AppController.Coins>=(10)&&AppController.Levels>=(4))
			{
			RespectiveObject[0].SetActive(false);
			RespectiveObject[1].SetActive(true);
			}
			else
			{
			RespectiveObject[1].SetActive(false);
			RespectiveObject[0].SetActive(true);
			}
		}
	}
}
