using UnityEngine;

public class ShowVideo : MonoBehaviour {
	
	
	
	// Use this for initialization
	
	private bool Shown =false;
	void Start () {
		

		if (AppController.NoAds == false) 
		{
			// Only a request; InterstitialVideo shows it once a video is available.
			AppController.AdColonyShowVideo = true;
		}
		
		
	}
	// Update is called once per frame
	void Update () {
	
	}
	
}
