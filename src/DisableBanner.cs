using UnityEngine;

public class DisableBanner : MonoBehaviour
{

	void Start ()
	{
		if (AppController.NoAds == false) 
		{
			// Assumes BannerAdmob has already created the shared banner.
			BannerAdmob.bannerView.Hide();
		}
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
