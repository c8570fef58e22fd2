/*
 * Touch button that ends the tutorial. A btnType 0 press plays the click sound, moves every item
 * button to z 0, and hides the collide object, the arrow and itself.
 */
using UnityEngine;

[System.Serializable]
public class SkipTutorial : MonoBehaviour
{
	public int btnType;

	private bool detected = false;

	public GameObject[] ItemsButtons;
	public GameObject CollideObject;
    public GameObject Arrow;
	
	// Use this for initialization
	public virtual void Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (Input.touchCount == 1) 
		{
			Vector3 v = Camera.main.ScreenToWorldPoint (Input.GetTouch(0).position);
			Vector2 touchPos = new Vector2(v.x, v.y);
			
			if (Input.GetTouch (0).phase == TouchPhase.Began && !detected) 
			{
				// Only btnType 0 reacts; other values just track the touch.
				if (GetComponent<Collider2D> () == Physics2D.OverlapPoint (touchPos) && btnType == 0) 
				{
                    if (AppController.isMusic)
                        AppController.ClickSound();

                    for(int i = 0; i <ItemsButtons.Length; i++)
					{
						// Keeps each button's x and y and sets only z to 0.
						ItemsButtons[i].transform.position = new Vector3(ItemsButtons[i].transform.position.x, ItemsButtons[i].transform.position.y, 0);
					}
					
					CollideObject.SetActive(false);
                    Arrow.SetActive(false);
                    gameObject.SetActive(false);
                }

				// Latched on any new touch so one touch acts once; cleared when the touch ends or
				// is canceled.
				detected = true;
			}
			if (Input.GetTouch (0).phase == TouchPhase.Canceled || Input.GetTouch (0).phase == TouchPhase.Ended) 
			{
				if (detected) 
				{
					detected = false;
				}
			}
		}
	}
}
