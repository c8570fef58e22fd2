using UnityEngine;

public class StartAnim : MonoBehaviour
{

	public GameObject Anim;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(AppController.PurchaseDone == true)
		{		
			// One-shot: the flag is cleared so the animation is enabled once per purchase.
			Anim.SetActive(true);
			AppController.PurchaseDone = false;
		}
	}
}
