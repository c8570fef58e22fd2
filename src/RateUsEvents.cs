/*
 * Controls a rate prompt: Yes opens a market page, hides RatePop and saves rateActive as 1, while
 * No only hides it.
 */
using UnityEngine;

[System.Serializable]
public class RateUsEvents : MonoBehaviour {
	
	public int Type;
	
	public GameObject RatePop;
	// Use this for initialization
	public virtual void Start () {
		
		// Type 1 hides itself once rated.
		if(Type==(1)&&PlayerPrefs.GetInt("rateActive")==(1))
			gameObject.SetActive(false);
		
		else if(Type==2) RatePop.SetActive(true);
	}
	
	public virtual void Yes () {
		RatePop.SetActive(false);
		Application.OpenURL("market://details?id=com.example.cookieshop");
		PlayerPrefs.SetInt("rateActive",(1));
	}
	
	public virtual void No () {
		RatePop.SetActive(false);
	}
}
