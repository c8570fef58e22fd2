using UnityEngine;

//To be used while logging screens
//it will log screen only first once
//if you want to log screen many times there script may not be used because script should be on single gameobject
//it can destroyed and can be not called so to stop confusion and to
//stop extra log about screen date time duration new script can be added for each screen
public class GAScreenLog : MonoBehaviour {
	
	public string screenName;
	
	void Start()
	{
		// Runs once per instance, so each screen needs its own component with screenName set in
		// the Inspector.
		GoogleAnalytics.instance.LogScreen(screenName);

	}
	
	
	void Update()
	{
		
	}
}
