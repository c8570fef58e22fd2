/*
 * Tutorial buttons. btnType 0 skips past the intro on any level but the first, btnType 1 advances
 * to NextObject, and btnType 2 closes the tutorial panel and sets the game music volume to 0.7.
 */
using UnityEngine;

[System.Serializable]
public class StartTutorial : MonoBehaviour
{
	public int btnType;

	private bool detected = false;

	public GameObject NextObject;
    public GameObject Parent;
    public GameObject Texts;
	
	// Use this for initialization
	public virtual void Start ()
    {
		// From level 2 on, the tutorial start is skipped at once by showing NextObject and Texts
		// and hiding this object.
		if (btnType == 0 && AppController.SelectedLevels != 1) 
		{
			NextObject.SetActive(true);
			Texts.SetActive (true);
			gameObject.SetActive(false);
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
					if (btnType == 1) 
					{
                        if (AppController.isMusic)
                            AppController.ClickSound();

						// Stops this button's own audio so it does not keep playing after the step
						// is left.
						if(GetComponent<AudioSource>().isPlaying)
							GetComponent<AudioSource>().Stop();

                        NextObject.SetActive(true);

                        gameObject.SetActive(false);
                    }

                    if (btnType == 2)
                    {
                        if (AppController.isMusic)
                            AppController.ClickSound();

                        NextObject.SetActive(true);
                        Texts.SetActive(true);

                        Parent.SetActive(false);

                        // GamePlaySound.SoundSource is a shared audio source; its volume is set to
                        // 0.7 when the tutorial closes.
                        GamePlaySound.SoundSource.volume = 0.7f;
                    }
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
