/*
 * Sets up a level at start by resetting ingredient stocks and the coin target. It also acts as the
 * start button: a btnType 0 press reveals the game UI and hides the start panel.
 */
using UnityEngine;
using System.Xml.Serialization;
using System;

[System.Serializable]
public class StartGame : MonoBehaviour
{
	public int btnType;
	public int Type;

	private bool detected = false;

	public GameObject[] Texts;
	public GameObject Parent;
	public GameObject d;

	public GameObject OwnText;

	public GameObject Shutter;
	public GameObject Shut;

	public GameObject HomeBtn;
	public GameObject CanvasObj;
	
	// Use this for initialization
	public virtual void Start ()
	{
		// Every level starts with the same stock: 10 of each cone, 6 of each scoop, 8 of each
		// cream and 12 of each topping.
		AppController.Cone1 = 10;
        AppController.Cone2 = 10;
        AppController.Cone3 = 10;

        AppController.Scoop1 = 6;
        AppController.Scoop2 = 6;
        AppController.Scoop3 = 6;
        AppController.Scoop4 = 6;
        AppController.Scoop5 = 6;
        AppController.Scoop6 = 6;

        AppController.Cream1 = 8;
        AppController.Cream2 = 8;
        AppController.Cream3 = 8;

        AppController.Topping1 = 12;
        AppController.Topping2 = 12;
        AppController.Topping3 = 12;

        // The target grows by 150 per level: level 1 needs 350 coins and level 3 needs 650.
        AppController.TargetCoins = 350 + (AppController.SelectedLevels - 1) * 150;

        // For btnType 1, Texts[1] shows once Levels is above 1, and Texts[0] shows otherwise.
        if (btnType == 1) 
		{
			if(AppController.Levels > 1)
			{
				Texts[1].SetActive(true);
				Texts[0].SetActive(false);
			}

			else
			{
				Texts[0].SetActive(true);
				Texts[1].SetActive(false);
			}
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
				// Opens the shutter, home button, canvas and every text, then hides this button's
				// own text and its Parent panel.
				if (GetComponent<Collider2D> () == Physics2D.OverlapPoint (touchPos) && btnType == 0) 
				{
					Shut.SetActive (false);
					Shutter.SetActive (true);

                    HomeBtn.SetActive(true);

					if(AppController.isMusic)
						AppController.ClickSound();

					for(int i =0 ; i < Texts.Length; i++)
					Texts[i].SetActive(true);

					CanvasObj.SetActive(true);

					OwnText.SetActive(false);

					d.SetActive(true);
					Parent.SetActive(false);
				}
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
