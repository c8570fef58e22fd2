using UnityEngine;

public class bgMultiRes : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
		// Forces a 16:9 view (16 / 9 = 1.7777778) whatever the screen's real shape.
		Camera.main.aspect = 1.7777778f;
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
