using UnityEngine;

public class OpenPop : MonoBehaviour
{

public GameObject respective;

bool detected = false;


	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		//we only want to detect the first incidence of a touch so make sure touch count is one
		if(Input.touchCount == 1)
		{
			//convert screen space into world space because colliders are in world space
			Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			// Only x and y are kept because OverlapPoint works in 2D world space.
			Vector2 touchPos = new Vector2(wp.x, wp.y);
			//only react when a new touch begins on this object's collider
			if(Input.GetTouch(0).phase == TouchPhase.Began && !detected && GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos) && !detected )
			{
				// Opens only for a single touch that begins over this object's own collider;
				// BuyBtn.Close clears PopActive again.
				respective.SetActive(true);
				AppController.PopActive = true;
				
			}
			
			//reset the detection when the finger is released
			if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
			{
				if(detected)
					detected = false;
			}
		}
			

	
	}
}
