using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

// Importants Namespaces

public class BannerAdmob : MonoBehaviour
{
	
	// About Banner Ad
	//---------------------------
	
	// Banner View Object
	public static BannerView bannerView;	
	
	/// <summary>
	/// adMobCall acts as a once-only latch: only the first Awake builds the shared static banner,
	/// and later instances reuse it.
	/// </summary>
	void Awake ()
	{
		if (AppController.adMobCall == true) 
		{
			// Call Banner Function
			RequestBanner();	
			AppController.adMobCall = false;
		}
		
	
	}

	void Start ()
	{
		
		// Start assumes some Awake already built bannerView; adMobShow likewise lets only the
		// first Start show it.
		if (AppController.adMobShow == true) 
		{
			// Show Banner At Starting
			bannerView.Show();
			
			AppController.adMobShow = false;
		} 
		// With NoAds set, the banner is destroyed even if it was shown just above.
		if (AppController.NoAds == true) 
		{
			bannerView.Destroy();
			
		} 
	
	 }
	
	
	
	
	
	/// <summary>
	/// Creates the single banner and wires its events before LoadAd, so the first load result
	/// reaches the handlers.
	/// </summary>
	private void RequestBanner ()
	{
		
		// Live Application ID
		
		string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
		
		// Create a smart banner at the bottom of the screen.
		bannerView = new BannerView (adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
		
				
		// Called When An Ad Finished Loading
		bannerView.OnAdLoaded += this.HandleAdLoaded;
		
		// Called When An Ad Request Failed To Load
		bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
		
		// Called When An Ad Is Clicked
		bannerView.OnAdOpening += this.HandleAdOpened;
		
		// Called When The User Returned From The App After An Ad Click
		bannerView.OnAdClosed += this.HandleAdClosed;
		
		// Called When The User Leaving The App By Click the App
		bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;
		
		// Create An Ad Request With The Specified Configuration Now
		bannerView.LoadAd (createAdRequest());
	}

	// Returns An Ad Request With Custom Ad Target
	private AdRequest createAdRequest ()
	{
		// Each request marks the listed device as a test device, so that device receives test ads.
		return new AdRequest.Builder ()
		.AddTestDevice("YOUR_TEST_DEVICE_ID")
		.Build ();
	}


	// Ads Events
	#region Ads Events
	// Called When An Ad Is Loaded
	public void HandleAdLoaded (object sender, System.EventArgs args)
	{
		print ("HandleAdLoaded event received.");
	}

	// Called When An Ad Request Has Failed To Load
	public void HandleAdFailedToLoad (object sender, AdFailedToLoadEventArgs args)
	{
		print ("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	// Called When An Ad Is Clicked
	public void HandleAdOpened (object sender, System.EventArgs args)
	{
		print ("HandleAdOpened event received");
	}
	
	void HandleAdClosing (object sender, System.EventArgs args)
	{
		print ("HandleAdClosing event received");
	}
	
	// Called When The User Returns From The App After An Ad Click.
	public void HandleAdClosed (object sender, System.EventArgs args)
	{
		print ("HandleAdClosed event received");
	}

	// Called When The User Is About To Return To Application After Click On Ads
	public void HandleAdLeftApplication (object sender, System.EventArgs args)
	{
		print ("HandleAdLeftApplication event received");
	}
	#endregion
}
