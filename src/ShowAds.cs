using UnityEngine;

public class ShowAds : MonoBehaviour
{

	void Start ()
	{
		
		if (AppController.NoAds == false) 
		{
			// Only a request; InterstAdmob shows the ad once one has loaded.
			AppController.InterstitialShow = true;
		}
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
