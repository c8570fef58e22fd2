using UnityEngine;
using ChartboostSDK;

public class CBInterstitial : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{

		// Only raises the show request; CBCache performs the show.
		if (AppController.NoAds == false) 
		{
			AppController.ShowCB = true;
		}
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
