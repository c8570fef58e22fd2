/*
 * Drives a touch menu button whose action is picked by btnType. Start copies purchases and
 * progress from PlayerPrefs into AppController. Update hit-tests a single touch against this
 * object's 2D collider, and the detected flag makes each press fire once and restores the sprite
 * on release.
 */
using UnityEngine;

[System.Serializable]
public class MenuButton : MonoBehaviour {
	
	/// <summary>
	/// Picks the action in Update: 1 loads scene 2, 2 opens Store, 3 opens a market page, 4 toggles
	/// sound, 5 toggles music, 6 goes back from Store to Buttons; other values only set detected.
	/// </summary>
	public int btnType;
	
	/// <summary>
	/// The sound and music toggles act only when this is 0.
	/// </summary>
	public int lvlNumber;
	
	/// <summary>
	/// Set on a handled press and cleared when the touch ends or is canceled, so a held finger
	/// triggers once.
	/// </summary>
	private bool detected;
	
	public Sprite changeSprite;
	
	private SpriteRenderer spriteChange;
	
	private Sprite defaultSprite;

	private bool soundOn;
	
	private bool musicOn;
	
	public GameObject Buttons;
	
	public GameObject Store;
	
	/// <summary>
	/// Both toggles start as on for each instance and are not read back from AppController.
	/// </summary>
	public MenuButton()
	{
		soundOn = true;
		musicOn = true;
	}
	// Use this for initialization
	public virtual void Awake () {
		spriteChange = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer)));
	}
	// Use this for initialization
	public virtual void Start () {
		
		// A purchase counts only when its stored string is "p". Later lines win for a shared
		// field, so with Telephone2, Mobile3 and Tab4 all set, Telephone ends at 3.
		if(PlayerPrefs.GetString("AutoCoinMachine")=="p") AppController.IsCoinMachine=true;
		if(PlayerPrefs.GetString("Table")=="p") AppController.Table=1;
		if(PlayerPrefs.GetString("Palate")=="p") AppController.Pallet=1;
		if(PlayerPrefs.GetString("Theme")=="p") AppController.Theme=1;
		if(PlayerPrefs.GetString("Telephone2")=="p") AppController.Telephone=1;
		if(PlayerPrefs.GetString("Mobile3")=="p") AppController.Telephone=2;
		if(PlayerPrefs.GetString("Tab4")=="p") AppController.Telephone=3;
		if(PlayerPrefs.GetString("Chair2")=="p") AppController.Chair=1;
		if(PlayerPrefs.GetString("chair3")=="p") AppController.Chair=2;
		if(PlayerPrefs.GetString("Chair4")=="p") AppController.Chair=3;
		if(PlayerPrefs.GetString("Chocolate")=="p") AppController.Desert=1;
		if(PlayerPrefs.GetString("desert")=="p") AppController.Desert=2;
		defaultSprite = spriteChange.sprite;
		// GetInt gives 0 for a missing key, so Levels keeps its current value until a nonzero
		// level is stored, while TotalCoins is always overwritten.
		if(PlayerPrefs.GetInt("Levels")!=(0))AppController.Levels = PlayerPrefs.GetInt("Levels");
		AppController.TotalCoins = PlayerPrefs.GetInt("TotalScore");
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		if(Input.touchCount==1) {
            
            Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 mousePos2D = new Vector2(mousePos.x,mousePos.y);

			if(Input.GetTouch(0).phase==TouchPhase.Began && !detected) {
                // OverlapPoint returns a single collider at the touch point, so an overlapping
                // collider can take the hit instead of this one.
                if(GetComponent<Collider2D> () == Physics2D.OverlapPoint (mousePos2D)) {
					
					if(btnType==(1)) 
					{
						if(AppController.isMusic)AppController.ClickSound();
						spriteChange.sprite=changeSprite;
						Application.LoadLevel(2);
						AppController.SelectedLevels = AppController.Levels;
					}
					
					
					else if(btnType==(2))
					{
						if(AppController.isMusic)AppController.ClickSound();
						spriteChange.sprite=changeSprite;
						Store.SetActive(true);
						this.Buttons.SetActive(false);
					}
					
					else if(btnType==(3))
					{
						if(AppController.isMusic)AppController.ClickSound();
						spriteChange.sprite=changeSprite;
						Application.OpenURL("market://details?id=com.example.burgershop");
					}
					
					else if(btnType==(4))
					{
						if(lvlNumber==(0))
						{
							if(soundOn)
							{
								spriteChange.sprite=changeSprite;
								soundOn = false;
								AppController.isSound = false;
								MainMenuSound.StopSound();
							}
							else
							{
								spriteChange.sprite=defaultSprite;
								soundOn = true;
								AppController.isSound = true;
								MainMenuSound.PlaySound();
								if(AppController.isMusic)AppController.ClickSound();
							}
						}
					}
					else if(btnType==(5))
					{
						if(lvlNumber==(0))
						{
							if(musicOn)
							{
								if(AppController.isMusic)AppController.ClickSound();
								spriteChange.sprite=changeSprite;
								musicOn = false;
								AppController.isMusic = false;
							}
							else
							{
								// The click is checked before isMusic is set, so turning music
								// back on plays it only if isMusic was already true.
								if(AppController.isMusic)AppController.ClickSound();
								spriteChange.sprite=defaultSprite;
								musicOn = true;
								AppController.isMusic = true;
							}
						}
					}
					
					else if(btnType==(6))
					{
						spriteChange.sprite=changeSprite;
						if(AppController.isMusic)AppController.ClickSound();
						this.Buttons.SetActive(true);
						Store.SetActive(false);
						
					}
					
					detected = true;
                }
            }
            
            if(Input.GetTouch(0).phase==TouchPhase.Ended || Input.GetTouch(0).phase==TouchPhase.Canceled) {
                if(detected) {
                    // Buttons 4 and 5 keep their sprite after release because it shows their on or
                    // off state.
                    if(btnType!=(4))
					if(btnType!=(5))
					spriteChange.sprite=defaultSprite;
                    detected = false;
                }
            }
        }
	}
}
