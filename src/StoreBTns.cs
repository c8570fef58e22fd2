/*
 * Buttons for in-game store and pause popups. Click and Close serve callers outside touch
 * handling. In Update, btnType 0 opens RespectivePopup in place of Popup, 1 buys ten of the item
 * chosen by Type, 2 pauses and 3 resumes. Pausing sets both Time.timeScale to 0 and the shared
 * IsPaused flag, and every resume path sets both back, so timers that check IsPaused and those
 * using scaled time stop and start together.
 */
using UnityEngine;

[System.Serializable]
public class StoreBTns : MonoBehaviour
{
	public int btnType;
	public int Type;

	private bool detected = false;

	public GameObject Popup;
	public GameObject RespectivePopup;
	
	// Use this for initialization
	public virtual void Start ()
	{
	
	}

	/// <summary>
	/// Same as a btnType 0 press, except the sound comes from this object's own AudioSource.
	/// </summary>
	public virtual void Click()
    {
		if(AppController.isMusic)
			GetComponent<AudioSource> ().Play ();

		RespectivePopup.SetActive (true);
		AppController.IsPaused = false;
		Time.timeScale = 1;
		Popup.SetActive (false);
	}

	/// <summary>
	/// Same as a btnType 3 press, without the press scaling.
	/// </summary>
	public virtual void Close()
    {
		if(AppController.isMusic)
			AppController.ClickSound();

		Time.timeScale = 1;
		AppController.IsPaused = false;
		RespectivePopup.SetActive (false);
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
				if (GetComponent<Collider2D> () == Physics2D.OverlapPoint (touchPos) && !detected) 
				{
					// Shrinks to 0.9 in x and y while pressed; the end of the touch restores 1.
					gameObject.transform.localScale = new Vector3(0.9f,transform.localScale.y,transform.localScale.z);
					gameObject.transform.localScale = new Vector3(transform.localScale.x,0.9f, transform.localScale.z);

					if (btnType == 0) 
					{
						if (AppController.isMusic)
							AppController.ClickSound();

						RespectivePopup.SetActive (true);

						AppController.IsPaused = false;
                        Time.timeScale = 1;
                        Popup.SetActive (false);
					}

					else if (btnType == 1) 
					{
						if (AppController.isMusic)
							AppController.ClickSound();

                        // Unpauses before buying, so a purchase from a paused popup also resumes
                        // play.
                        AppController.IsPaused = false;
                        Time.timeScale = 1;

                        // Type picks the item and price, using the same table LoadTimer applies
                        // after its delay: Type 2 adds 10 to Cone3 for 8 coins, and Type 10 adds
                        // 10 to Cream2 for 15. Both TotalCoins and Coins lose the price.
                        if (Type == 0) 
						{
							AppController.Cone1 = AppController.Cone1 + 10;

							AppController.TotalCoins -= 6;

							AppController.Coins -= 6;
						}

						else if (Type == 1) 
						{
							AppController.Cone2 = AppController.Cone2 + 10;

							AppController.TotalCoins-=6;

							AppController.Coins -= 6;
						}

						else if (Type == 2) 
						{
							AppController.Cone3 = AppController.Cone3 + 10;

							AppController.TotalCoins-=8;

							AppController.Coins -= 8;
						}

						else if (Type == 3) 
						{
							AppController.Scoop1 = AppController.Scoop1 + 10;

							AppController.TotalCoins-=10;

							AppController.Coins -= 10;
						}

						else if (Type == 4) 
						{
							AppController.Scoop2 = AppController.Scoop2 + 10;

							AppController.TotalCoins-=10;

							AppController.Coins -= 10;
						}

						else if (Type == 5) 
						{
							AppController.Scoop3 = AppController.Scoop3 + 10;

							AppController.TotalCoins-=10;

							AppController.Coins -= 10;
						}

						else if (Type == 6) 
						{
							AppController.Scoop4 = AppController.Scoop4 + 10;

							AppController.TotalCoins-=10;

							AppController.Coins -= 10;
						}

						else if (Type == 7) 
						{
							AppController.Scoop5 = AppController.Scoop5 + 10;

							AppController.TotalCoins-=8;

							AppController.Coins -= 8;
						}

						else if (Type == 8) 
						{
							AppController.Scoop6 = AppController.Scoop6 + 10;

							AppController.TotalCoins-=15;

							AppController.Coins -= 15;
						}

						else if (Type == 9) 
						{
							AppController.Cream1 = AppController.Cream1 + 10;

							AppController.TotalCoins-=12;

							AppController.Coins -= 12;
						}

						else if (Type == 10) 
						{
							AppController.Cream2 = AppController.Cream2 + 10;

							AppController.TotalCoins-=15;

							AppController.Coins -= 15;
						}

						else if (Type == 11) 
						{
							AppController.Cream3 = AppController.Cream3 + 10;

							AppController.TotalCoins-=10;

							AppController.Coins -= 10;
						}

						else if (Type == 12) 
						{
							AppController.Topping1 = AppController.Topping1 + 10;

							AppController.TotalCoins-=8;

							AppController.Coins -= 8;
						}

						else if (Type == 13) 
						{
							AppController.Topping2 = AppController.Topping2 + 10;

							AppController.TotalCoins-=8;

							AppController.Coins -= 8;
						}

						else if (Type == 14) 
						{
							AppController.Topping3 = AppController.Topping3 + 10;

							AppController.TotalCoins-=10;

							AppController.Coins -= 10;
						}

						// Runs for any Type, so an unknown Type still swaps Popup for
						// RespectivePopup without charging.
						Popup.SetActive (false);
						RespectivePopup.SetActive (true);
                    }

					if(btnType == 2)
					{
						// Pausing is refused once the game is over or already paused.
						if(!AppController.GameOver && !AppController.IsPaused)
						{
							// Only Type 15 plays the click sound; other pause buttons pause
							// silently.
							if(Type == 15)
							{
								if(AppController.isMusic)
									AppController.ClickSound();
							}

                            // A timeScale of 0 makes Time.deltaTime zero, which freezes
                            // scaled-time updates as well as the code that checks IsPaused.
                            Time.timeScale = 0;
                            AppController.IsPaused = true;

                            RespectivePopup.SetActive (true);
						}
					}

					// Resume sets the clock and flag back and hides the popup.
					if(btnType == 3)
					{
						if(AppController.isMusic)
							AppController.ClickSound();

                        Time.timeScale = 1;

                        AppController.IsPaused = false;

                        RespectivePopup.SetActive (false);
					}
                }
                
				// Latched on any new touch so a held finger acts only once.
				detected = true;
			}
			if (Input.GetTouch (0).phase == TouchPhase.Canceled || Input.GetTouch (0).phase == TouchPhase.Ended) 
			{
				if (detected) 
				{
					// Undoes the press shrink.
					gameObject.transform.localScale = new Vector3(1,transform.localScale.y,transform.localScale.z);
					gameObject.transform.localScale = new Vector3(transform.localScale.x,1, transform.localScale.z);
					
					detected = false;
				}
			}
		}
	}
}
