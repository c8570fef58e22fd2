/*
 * Every frame reads the stored ad-purchase flag: "True" hides all AdsObj entries and sets
 * AppController.NoAds, and any other value clears NoAds and reactivates them.
 */
using UnityEngine;

using Soomla;

public class AddsChecker : MonoBehaviour
{

	// Use this for initialization
	public GameObject[] AdsObj;
	void Start ()
	{
		
			
	
	}
	
	// Update is called once per frame
	void Update ()
	{

			if(KeyValueStorage.GetValue("TopChefCookieShopAddsBought") == "True")
			{
				for(int i = 0; i < AdsObj.Length; i++)
				{
					AdsObj[i].SetActive(false);
				}
				AppController.NoAds = true;
			}
			else
			{
				
				AppController.NoAds = false;			
					for(int i = 0; i < AdsObj.Length; i++)
					{
							AdsObj[i].SetActive(true);
					}
					
			}
	
	}
}
