using UnityEngine;

public class InterstitialVideo : MonoBehaviour {
	/// <summary>
	/// Static, so AdColony is configured once per session even across instances.
	/// </summary>
	static bool configured;
	
	// Use this for initialization
	public void Start (){
		
		DontDestroyOnLoad(gameObject);
	}
	
	public void InitializeVideo ()
	{
		//AdColony initialization, needs to be called once in a session AND before playing any ads.
		if (configured)
			return;
		configured = true;
		AdColony.Configure("version:1.0.7,store:google", "YOUR_ADCOLONY_APP_ID", new string[]{"YOUR_ADCOLONY_ZONE_ID", "", ""});
	}
	public void Update ()
	{
		// Cache  Video Ad
		if(AppController.AdColonyCacheVideo == true)
		{
			
			InitializeVideo();
			AppController.AdColonyCacheVideo = false;
		}
		
		// Show  Video Ad
		if(AppController.AdColonyShowVideo == true)
		{
	
			//If any interstitial video zones are available to watch, shows one.
			if(AdColony.IsVideoAvailable("YOUR_ADCOLONY_ZONE_ID"))
			{
				
				AdColony.ShowVideoAd("YOUR_ADCOLONY_ZONE_ID");
				
				// Raising the cache flag calls InitializeVideo again, which returns at once once
				// configured is set.
				AppController.AdColonyCacheVideo = true;
				AppController.AdColonyShowVideo = false;
			}
			
		}
		
		
		
	}
	
	
}
