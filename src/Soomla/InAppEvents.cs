/*
 * Listens to Soomla store events and applies completed market purchases to game state. Only
 * onMarketPurchase does any work, switching on the bought item's ID. Coin packs add to the
 * "TotalScore" player pref, while the no-ads item destroys the current ad objects and writes the
 * key that AddsChecker polls. Each handled purchase sets AppController.PurchaseDone, which
 * StartAnim consumes.
 */
using UnityEngine;
using System.Collections.Generic;

using Soomla;
using Soomla.Store;

namespace Soomla
{
	public class InAppEvents: MonoBehaviour
		{
		private static Dictionary<string, int> oi;
		// Use this for initialization
		public void Start () 
		{
			// Events raised before this Start runs are not seen, so this component must be active
			// before any purchase completes.
			StoreEvents.OnMarketPurchase += onMarketPurchase;
			StoreEvents.OnMarketRefund += onMarketRefund;
			StoreEvents.OnItemPurchased += onItemPurchased;
			
			StoreEvents.OnGoodEquipped += onGoodEquipped;
			StoreEvents.OnGoodUnEquipped += onGoodUnequipped;
			StoreEvents.OnGoodUpgrade += onGoodUpgrade;
			
			StoreEvents.OnBillingSupported += onBillingSupported;
			StoreEvents.OnBillingNotSupported += onBillingNotSupported;
			
			StoreEvents.OnMarketPurchaseStarted += onMarketPurchaseStarted;
			StoreEvents.OnItemPurchaseStarted += onItemPurchaseStarted;
			StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
			StoreEvents.OnGoodBalanceChanged += onGoodBalanceChanged;
			StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled;
			StoreEvents.OnRestoreTransactionsStarted += onRestoreTransactionsStarted;
			StoreEvents.OnRestoreTransactionsFinished += onRestoreTransactionsFinished;
			StoreEvents.OnUnexpectedStoreError += onUnexpectedStoreError;
			StoreEvents.OnIabServiceStarted += onIabServiceStarted;
			StoreEvents.OnIabServiceStopped += onIabServiceStopped;
			


		}
		public void onUnexpectedStoreError(int errorCode) {}
		
		public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string,string> extra){
				switch(pvi.ID)
				{
				case StoreAssets.Top_Chef_Cookie_Shop_Coin_2000_ID:
					// Example: with TotalScore at 500, buying the 2000 pack stores 2500. GetInt
					// returns 0 for an absent key, so a first purchase stores 2000.
					PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")+2000);
					// Mirrors the saved total into AppController.TotalCoins. ScoreText reads the
					// pref directly each frame instead.
					AppController.TotalCoins = PlayerPrefs.GetInt("TotalScore");
					AppController.PurchaseDone = true;
					break;
				case StoreAssets.Top_Chef_Cookie_Shop_Coin_5000_ID:
					PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")+5000);
					AppController.TotalCoins = PlayerPrefs.GetInt("TotalScore");
					AppController.PurchaseDone = true;
					break;
				case StoreAssets.Top_Chef_Cookie_Shop_Coin_8000_ID:
					PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")+8000);
					AppController.TotalCoins = PlayerPrefs.GetInt("TotalScore");
					AppController.PurchaseDone = true;
					break;
				case StoreAssets.Top_Chef_Cookie_Shop_Coin_15000_ID:
					PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")+15000);
					AppController.TotalCoins = PlayerPrefs.GetInt("TotalScore");
					AppController.PurchaseDone = true;
					break;



					case StoreAssets.Top_Chef_Cookie_Shop_No_Ads_ID:
						// Destroys the ad objects that BannerAdmob and InterstAdmob keep in their
						// static fields.
						BannerAdmob.bannerView.Destroy();
						InterstAdmob.interstitial.Destroy();
						// Persists the purchase. AddsChecker compares this exact key against the
						// string "True" each frame to set AppController.NoAds, which several ad
						// scripts check before showing ads.
						KeyValueStorage.SetValue("TopChefCookieShopAddsBought", "True");
						AppController.PurchaseDone = true;
					
					break;


					
				}

		}
		
		/// <summary>
		/// The remaining handlers are empty and exist only to satisfy the subscriptions made in
		/// Start.
		/// </summary>
		public void onMarketRefund(PurchasableVirtualItem pvi){}
		public void onItemPurchased(PurchasableVirtualItem pvi, string payload){}
		
		public void onGoodEquipped(EquippableVG good){}
		public void onGoodUnequipped(EquippableVG good){}
		public void onGoodUpgrade(VirtualGood good, UpgradeVG currentUpgrade){}
		
		public void onBillingSupported(){}
		public void onBillingNotSupported(){}
		
		public void onMarketPurchaseStarted(PurchasableVirtualItem pvi){}
		public void onItemPurchaseStarted(PurchasableVirtualItem pvi){}
		public void onMarketPurchaseCancelled(PurchasableVirtualItem pvi){}
		
		public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded){}
		public void onGoodBalanceChanged(VirtualGood good, int balance, int amountAdded){}
		
		public void onRestoreTransactionsStarted(){}
		public void onRestoreTransactionsFinished(bool success){}
		public void onIabServiceStarted(){}
		public void onIabServiceStopped(){}
		}
}	
