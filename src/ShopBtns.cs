/*
 * Handles touches on shop buttons: Type 0 opens a popup, Type 1 closes it, and Type 2 tries to buy
 * the upgrade picked by btnType. A purchase checks TotalCoins against a fixed price, deducts it,
 * saves the new balance under TotalScore, and marks the item as owned by storing p under
 * NameParent's object name. It then hides NameParent and raises a shared AppController level.
 * Start reads the mark back, so owned items stay hidden on later loads. PopActive is the shared
 * flag saying whether a shop popup is open.
 */
using UnityEngine;

[System.Serializable]
public class ShopBtns : MonoBehaviour
{
	/// <summary>
	/// For Type 2 this picks the item, its price and the level it raises; for Type 0 only the value
	/// 0 opens the popup.
	/// </summary>
	public int btnType;
	public int Type;

	/// <summary>
	/// Latches for the length of one touch, so holding a finger down does not repeat the action.
	/// </summary>
	private bool detected = false;

	public GameObject RespectiveObject;
	public GameObject Parent;
	public GameObject NameParent;

	public GameObject LessCoinsPop;

	public GameObject Next;

    // Use this for initialization
    public virtual void Start ()
	{
		if (NameParent != null) 
		{
			// Items bought earlier carry the p mark under their NameParent object's name and start
			// hidden. Buttons without a NameParent skip this check.
			if (PlayerPrefs.GetString (NameParent.gameObject.name) == "p")
				NameParent.SetActive (false);
		}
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
					if (Type == 0) 
					{
						// PopActive is cleared first, so the test below always passes and a
						// btnType 0 press always shows RespectiveObject.
						AppController.PopActive = false;

						if (btnType == 0) 
						{
							if (!AppController.PopActive) 
							{
								RespectiveObject.SetActive (true);
								AppController.PopActive = true;
							}
						}
					} 
					else if (Type == 1) 
					{
						// Closing hides the popup and clears the flag, so a popup can be opened
						// again.
						RespectiveObject.SetActive (false);
						AppController.PopActive = false;
					}

					else if (Type == 2) 
					{
						if (btnType == 0) 
						{
                            // Prices by btnType: 0 costs 5000, 1 costs 12000, 2 costs 2000, 3
                            // costs 15000, 4 costs 3000, 5 costs 7000, 6 costs 9000, 7 costs 5000,
                            // 8 costs 7000, 9 costs 9000, 10 costs 2000 and 11 costs 6000. With
                            // 6000 coins, btnType 4 succeeds and leaves 3000, while btnType 5
                            // shows LessCoinsPop and changes nothing.
                            if (AppController.TotalCoins >= 5000)
                            {
                                AppController.TotalCoins -= 5000;
                                // Saving right after the deduction keeps the stored balance in
                                // step with the purchase.
                                PlayerPrefs.SetInt("TotalScore", AppController.TotalCoins);
                                // This is the mark Start checks to keep the item hidden next time.
                                PlayerPrefs.SetString(NameParent.gameObject.name, "p");
                                // Unlike the other upgrades, this one sets a flag instead of
                                // raising a level.
                                AppController.IsCoinMachine = true;
                                NameParent.SetActive(false);
                            }

                            else
                                LessCoinsPop.SetActive(true);
                        }

						else if (btnType == 1) 
						{
                            if (AppController.TotalCoins >= 12000)
                            {
                                AppController.TotalCoins -= 12000;
                                PlayerPrefs.SetInt("TotalScore", AppController.TotalCoins);
                                PlayerPrefs.SetString(NameParent.gameObject.name, "p");
                                NameParent.SetActive(false);
                                // Table is the index ShopItemsStart uses to pick which table
                                // object to show.
                                AppController.Table = AppController.Table + 1;
                            }

                            else
                                LessCoinsPop.SetActive(true);
                        }

						else if (btnType == 2) 
						{
                            if (AppController.TotalCoins >= 2000)
                            {
                                AppController.TotalCoins -= 2000;
                                PlayerPrefs.SetInt("TotalScore", AppController.TotalCoins);
                                PlayerPrefs.SetString(NameParent.gameObject.name, "p");
                                NameParent.SetActive(false);
                                // Any Pallet above zero makes ShopItemsStart show Plate 0 instead
                                // of Plate 1.
                                AppController.Pallet = AppController.Pallet + 1;
                            }

                            else
                                LessCoinsPop.SetActive(true);
                        }

						else if (btnType == 3) 
						{
                            if (AppController.TotalCoins >= 15000)
                            {
                                AppController.TotalCoins -= 15000;
                                PlayerPrefs.SetInt("TotalScore", AppController.TotalCoins);
                                PlayerPrefs.SetString(NameParent.gameObject.name, "p");
                                NameParent.SetActive(false);
                                // Theme indexes the RespectiveObjects that ShopItemsStart shows
                                // for Type 4.
                                AppController.Theme = AppController.Theme + 1;
                            }

                            else
                                LessCoinsPop.SetActive(true);
						}

						else if (btnType == 4) 
						{
                            if (AppController.TotalCoins >= 3000)
                            {
                                AppController.TotalCoins -= 3000;
                                PlayerPrefs.SetInt("TotalScore", AppController.TotalCoins);
                                PlayerPrefs.SetString(NameParent.gameObject.name, "p");
                                NameParent.SetActive(false);
                                // btnType 4 and 5 activate Next but 6 does not, and each of the
                                // three raises Telephone by one. Telephone indexes the objects
                                // shown by OnStart and ShopItemsStart, and it shortens the
                                // LoadTimer countdown from 4 seconds at level 0 to 1 second at
                                // level 3.
                                Next.SetActive(true);
                                AppController.Telephone = AppController.Telephone + 1;
                            }

                            else
                                LessCoinsPop.SetActive(true);
                        }

						else if (btnType == 5) 
						{
                            if (AppController.TotalCoins >= 7000)
                            {
                                AppController.TotalCoins -= 7000;
                                PlayerPrefs.SetInt("TotalScore", AppController.TotalCoins);
                                PlayerPrefs.SetString(NameParent.gameObject.name, "p");
                                NameParent.SetActive(false);
                                Next.SetActive(true);
                                AppController.Telephone = AppController.Telephone + 1;
                            }

                            else
                                LessCoinsPop.SetActive(true);
                        }

						else if (btnType == 6) 
						{
                            if (AppController.TotalCoins >= 9000)
                            {
                                AppController.TotalCoins -= 9000;
                                PlayerPrefs.SetInt("TotalScore", AppController.TotalCoins);
                                PlayerPrefs.SetString(NameParent.gameObject.name, "p");
                                NameParent.SetActive(false);
                                AppController.Telephone = AppController.Telephone + 1;
                            }

                            else
                                LessCoinsPop.SetActive(true);
                        }

						else if (btnType == 7) 
						{
                            if (AppController.TotalCoins >= 5000)
                            {
                               AppController.TotalCoins -= 5000;
                                PlayerPrefs.SetInt("TotalScore", AppController.TotalCoins);
                                PlayerPrefs.SetString(NameParent.gameObject.name, "p");
                                NameParent.SetActive(false);
                                Next.SetActive(true);
                                // The chair purchases follow the same pattern: 7 and 8 activate
                                // Next, 9 does not, and each raises Chair by one.
                                AppController.Chair = AppController.Chair + 1;
                            }

                            else
                                LessCoinsPop.SetActive(true);
                        }

						else if (btnType == 8) 
						{
                            if (AppController.TotalCoins >= 7000)
                            {
                                AppController.TotalCoins -= 7000;
                                PlayerPrefs.SetInt("TotalScore", AppController.TotalCoins);
                                PlayerPrefs.SetString(NameParent.gameObject.name, "p");
                                NameParent.SetActive(false);
                                Next.SetActive(true);
                                AppController.Chair = AppController.Chair + 1;
                            }

                            else
                                LessCoinsPop.SetActive(true);
                        }

						else if (btnType == 9) 
						{
                            if (AppController.TotalCoins >= 9000)
                            {
                                AppController.TotalCoins -= 9000;
                                PlayerPrefs.SetInt("TotalScore", AppController.TotalCoins);
                                PlayerPrefs.SetString(NameParent.gameObject.name, "p");
                                NameParent.SetActive(false);
                                AppController.Chair = AppController.Chair + 1;
                            }

                            else
                                LessCoinsPop.SetActive(true);
                        }

						else if (btnType == 10) 
						{
                            if (AppController.TotalCoins >= 2000)
                            {
                                AppController.TotalCoins -= 2000;
                                PlayerPrefs.SetInt("TotalScore", AppController.TotalCoins);
                                PlayerPrefs.SetString(NameParent.gameObject.name, "p");
                                NameParent.SetActive(false);
                                Next.SetActive(true);
                                // Desert also sets how much time StarsTimer removes when a candy
                                // is served: 25 seconds at level 0, 40 at level 1, and 60 above
                                // that.
                                AppController.Desert = AppController.Desert + 1;
                            }

                            else
                                LessCoinsPop.SetActive(true);
                        }

						else if (btnType == 11) 
						{
                            if (AppController.TotalCoins >= 6000)
                            {
                                AppController.TotalCoins -= 6000;
                                PlayerPrefs.SetInt("TotalScore", AppController.TotalCoins);
                                PlayerPrefs.SetString(NameParent.gameObject.name, "p");
                                NameParent.SetActive(false);
                                AppController.Desert = AppController.Desert + 1;
                            }

                            else
                                LessCoinsPop.SetActive(true);
                        }

						else
							LessCoinsPop.SetActive(true);

                        // After any Type 2 press, bought or not, the popup closes and PopActive
                        // clears. With an unknown btnType, LessCoinsPop still opens.
                        RespectiveObject.SetActive(false);

                        AppController.PopActive = false;
                    }
				}
				// Set for any beginning touch, even one off this button, and cleared only when the
				// touch ends or is canceled.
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
