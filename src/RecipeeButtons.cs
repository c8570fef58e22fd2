/*
 * Touch button that, depending on btnType, either swaps the Back panel for Next or pauses the
 * game. NextBack gives the same swap to callers that do not go through touch handling.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class RecipeeButtons : MonoBehaviour
{
	public int btnType;

	private bool detected = false;

	public GameObject Next;
	public GameObject Back;

	// Use this for initialization
	public virtual void Start ()
    {
	
	}

    /// <summary>
    /// Same swap as a btnType 0 press, without the press scaling.
    /// </summary>
    public virtual void NextBack()
    {
        if(AppController.isMusic)
            AppController.ClickSound();

        Next.SetActive(true);
        Back.SetActive(false);
}

    // Update is called once per frame
    public virtual void Update ()
	{
		// A press counts only when exactly one finger is down and this object's 2D collider is the
		// one found at the touch point.
		if (Input.touchCount == 1) 
		{
			Vector3 v = Camera.main.ScreenToWorldPoint (Input.GetTouch(0).position);
			Vector2 touchPos = new Vector2(v.x, v.y);
			
			if (Input.GetTouch (0).phase == TouchPhase.Began && !detected) 
			{
				if (GetComponent<Collider2D> () == Physics2D.OverlapPoint (touchPos) && !detected) 
				{
					gameObject.transform.localScale = new Vector3(0.9f,transform.localScale.y,transform.localScale.z);
					gameObject.transform.localScale = new Vector3(transform.localScale.x,0.9f, transform.localScale.z);
					
					if (btnType == 0)
					{
                        if (AppController.isMusic)
                            AppController.ClickSound();

                        Next.SetActive(true);
                        Back.SetActive(false);
                    }

                    else if (btnType == 1)
                    {
                        // Pauses only while play is live. It sets IsPaused but leaves
                        // Time.timeScale alone, unlike the pause button in StoreBTns.
                        if (!AppController.GameOver && !AppController.IsPaused)
                        {
                            if (AppController.isMusic)
                                AppController.ClickSound();

                            Debug.Log(AppController.IsPaused);

                            AppController.IsPaused = true;
                            Next.SetActive(true);
                        }
                    }
				}
				// Set on any new touch, whether it hit or not, so one touch triggers at most one
				// press until it ends or is canceled.
				detected = true;
			}
			if (Input.GetTouch (0).phase == TouchPhase.Canceled || Input.GetTouch (0).phase == TouchPhase.Ended) 
			{
				if (detected) 
				{
					// Restores full scale in x and y, undoing the 0.9 press shrink.
					gameObject.transform.localScale = new Vector3(1,transform.localScale.y,transform.localScale.z);
					gameObject.transform.localScale = new Vector3(transform.localScale.x,1, transform.localScale.z);
					
					detected = false;
				}
			}
		}
	}
}
