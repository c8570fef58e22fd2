/*
 * Button handlers: each coin or no-ads method asks the Soomla store to buy one item by its
 * StoreAssets ID, then hides the passed panel. The purchase result arrives later through
 * InAppEvents.onMarketPurchase, not here.
 */
using UnityEngine;

using Soomla;
using Soomla.Store;

public class BuyBtn : MonoBehaviour
{

	public void NoAdsBtn(GameObject respective)
	{
		StoreInventory.BuyItem (StoreAssets.Top_Chef_Cookie_Shop_No_Ads_ID);
		respective.SetActive(false);
	}
	
	public void Coins2000(GameObject respective)
	{
		
		StoreInventory.BuyItem (StoreAssets.Top_Chef_Cookie_Shop_Coin_2000_ID);
		respective.SetActive(false);
	}
	
	public void Coins5000(GameObject respective)
	{
		StoreInventory.BuyItem (StoreAssets.Top_Chef_Cookie_Shop_Coin_5000_ID);	
		respective.SetActive(false);
	}
	
	public void Coins8000(GameObject respective)
	{
		StoreInventory.BuyItem (StoreAssets.Top_Chef_Cookie_Shop_Coin_8000_ID);
		respective.SetActive(false);
	}
	
	public void Coins15000(GameObject respective)
	{
		StoreInventory.BuyItem (StoreAssets.Top_Chef_Cookie_Shop_Coin_15000_ID);
		respective.SetActive(false);
	}
	
	public void Close(GameObject respective)
	{
		respective.SetActive(false);
		// Clears the flag that OpenPop sets when its touch opens this popup.
		AppController.PopActive = false;
	}
	public void ShowPop(GameObject respective)
	{
		respective.SetActive(true);
	}

}
