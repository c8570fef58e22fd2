using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

// Importants Namespaces

public class InterstAdmob : MonoBehaviour
{
	// About Interstitial Ad
	//------------------------
	
	// Interstitial Ad Pbject
	public static InterstitialAd interstitial;
	/// <summary>
	/// CurTime counts seconds while AdmobTime is armed; past TimeToShowAdd (5 s) one new request is
	/// flagged.
	/// </summary>
	private float	CurTime;
	private bool	AdmobTime	= true;
	private float	TimeToShowAdd = 5.0f;
	
	void Awake ()
	{
	
	}

	// Use this for initialization
	void Start ()
	{
		// Persists across scenes so the request and show flags keep being serviced.
		DontDestroyOnLoad (gameObject);
	}

	// Update is called once per frame
	private void Update ()
	{
	    // One-shot: cleared after a single request.
	    if (AppController.InterstitialCall == true)
	    {
	        this.RequestInterstitial();
            AppController.InterstitialCall = false;
	    }
	    // A show asked for before the first request waits for it.
	    if (AppController.InterstitialShow && interstitial != null)
	    {
	        Debug.Log(interstitial.IsLoaded());
				// InterstitialShow stays set until an ad has loaded, so a show may wait several
				// frames; showing re-arms the timer.
				if(interstitial.IsLoaded() == true)
				{
	            
					ShowInterstitial();
				AdmobTime = true;
	            AppController.InterstitialShow = false;
	        }
	    }
	    // Armed at start, so the first request comes about 5 s in, e.g. roughly 300 frames at 60
	    // fps, then disarms until the next show.
	    if (AdmobTime)
		{
				if(CurTime > TimeToShowAdd)
			{
				
				AdmobTime = false;
				// The request itself happens on the next Update, since InterstitialCall is checked
				// earlier in this method.
				AppController.InterstitialCall = true;
				CurTime = 0;
			
			}
			else
			{
				CurTime += 1.0f*Time.deltaTime;
			}
		}
		
	}
	
	
	
	// Request For Showing Ads
	private void RequestInterstitial ()
	{
		
		// Live Application ID
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		
		// creating an interstitial, after releasing the last one.
		if (interstitial != null)
			interstitial.Destroy ();
		// Any previous ad is destroyed before the field is replaced, so only one ad object is
		// held.
		interstitial = new InterstitialAd (adUnitId);
		
		// Called When An Ad Finished Loading
		interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
		
		// Called When An Ad Request Failed To Load
		interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
		
		// Called When The Ad Is About To Open
		interstitial.OnAdOpening += this.HandleInterstitialOpened;
		
		// Called When Closing The Ad
		interstitial.OnAdClosed += this.HandleInterstitialClosed;
		
		// Called When The User Leaving The App By Click The Ads
		interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;
		
		
		// Create An Ad Request With The Specified Configuration Now
		interstitial.LoadAd (createAdRequest());
		
	}
	
	// Returns An Ad Request With Custom Ad Target
	private AdRequest createAdRequest ()
	{
		// Each request marks the listed device as a test device.
		return new AdRequest.Builder ()
		.AddTestDevice("YOUR_TEST_DEVICE_ID")
		.Build ();
	}
	
	private void ShowInterstitial ()
	{
		if (interstitial.IsLoaded ()) 
		{
			interstitial.Show ();
		} else 
		{
			print ("Interstitial is not ready yet.");
		}
		
	}


	// Ads Events
	#region Ads Events
	// Called When An Ad Is Loaded
	public void HandleInterstitialLoaded (object sender, System.EventArgs args)
	{
		print ("HandleInterstitialLoaded event received.");
	}

	// Called When An Ad Request Has Failed To Load
	public void HandleInterstitialFailedToLoad (object sender, AdFailedToLoadEventArgs args)
	{
		print ("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	// Called When An Ad Is Clicked
	public void HandleInterstitialOpened (object sender, System.EventArgs args)
	{
		print ("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing (object sender, System.EventArgs args)
	{
		print ("HandleInterstitialClosing event received");
	}
	
	// Called When The User Returns From The App After An Ad Click.
	public void HandleInterstitialClosed (object sender, System.EventArgs args)
	{
		print ("HandleInterstitialClosed event received");
	}

	// Called When The User Is About To Return To Application After Click On Ads
	public void HandleInterstitialLeftApplication (object sender, System.EventArgs args)
	{
		print ("HandleInterstitialLeftApplication event received");
	}
	#endregion
}
