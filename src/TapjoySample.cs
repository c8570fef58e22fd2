using UnityEngine;

public class TapjoySample : MonoBehaviour
{
	#region OtherFields
	
	[TextArea(1, 20)]
	public string AppID;
	
	[TextArea(1, 20)]
	public string SecretKey;
	
	#endregion
	
	#region UnityMonoBehaviourFunctions
	//Called once after initialization
	void Start()
	{
		
		if (Application.platform == RuntimePlatform.Android)
		{
			
			// Attaches this thread to the Java VM before Tapjoy calls reach the Android plugin.
			AndroidJNI.AttachCurrentThread();
			
		}
		
		TapjoyPlugin.EnableLogging(true);

		if(Application.platform == RuntimePlatform.Android)	
		{
			// Connect is only requested on Android; other platforms still call GetTapPoints and
			// GetDisplayAd below.
			TapjoyPlugin.RequestTapjoyConnect (AppID, SecretKey); 
			
		}
		
		//Get User's Tap points
		TapjoyPlugin.GetTapPoints();
		TapjoyPlugin.GetDisplayAd();
		
	}
	
	//Called once for every Script instances on Start
	void Awake ()
	{
		Debug.Log ("C#: Awaking and adding Tapjoy Events");
		
		//Tapjoy Connect Events
		TapjoyPlugin.connectCallSucceeded += HandleTapjoyConnectSuccess;
		// Added in Awake, before Start requests the connect, so its result is not missed;
		// OnDisable removes them.
		TapjoyPlugin.connectCallFailed += HandleTapjoyConnectFailed;
		
		
		
	}
	
	//Called once when script is disabled
	void OnDisable()
	{
		Debug.Log ("C#: Disabling and removing Tapjoy Events");
		
		//Tapjoy Connect Events
		TapjoyPlugin.connectCallSucceeded -= HandleTapjoyConnectSuccess;
		TapjoyPlugin.connectCallFailed -= HandleTapjoyConnectFailed;
		
	}
	#endregion
	
	#region TapjoyFunctions

	
	public void HandleTapjoyConnectSuccess ()
	{
		Debug.Log ("C#: HandleTapjoyConnectSuccess");
	}
	public void HandleTapjoyConnectFailed ()
	{
		Debug.Log ("C#: HandleTapjoyConnectFailed");
	}
	
	
	#endregion
	
}
