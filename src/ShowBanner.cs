using UnityEngine;

public class ShowBanner : MonoBehaviour
{

	void Start ()
	{
		// Assumes BannerAdmob created the shared banner before this Start.
		if (AppController.NoAds == false) 
		{
			// Call Show Banner Function
			BannerAdmob.bannerView.Show ();	
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
