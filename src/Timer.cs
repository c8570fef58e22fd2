/*
 * Runs a 180-second day: a fill bar and a pause-aware seconds counter advance each frame, and at
 * 180 the shutters close and the character script object is disabled. Once every object in
 * Positions, Coins and Eating is inactive, the result is saved and GameOver or Congrates is set.
 * From then on, each frame hides gameplay objects, destroys the music object and freezes time.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Timer : MonoBehaviour {
	
	public GameObject PauseBtn;
	
	public GameObject GameOver;
	
	public GameObject Shapes;
	
	public GameObject character;
	
	public GameObject Congrates;
	
	public Image Bar;
	
	public GameObject Shutter;
	
	public GameObject StorePop;
	
	public GameObject RecipeePop;
	
	public GameObject[] texts;
	
	public GameObject[] GameOverTexts;
	
	public GameObject CharacterScriptObj;
	
	public GameObject[] Closed_Shutter;
	
	public GameObject[] Positions;
	
	public GameObject[] Coins;
	
	public GameObject[] Eating;
	
	private float CurTime;
	
	private float EndTime;
	
	private int seconds;
	
	/// <summary>
	/// Running count of inactive items shared across CheckToEndGame calls, reset to 0 when an
	/// active item is found or all are inactive.
	/// </summary>
	private int Iterator;
	
	public GameObject gameMusic;
		
	public Timer()
	{
		EndTime = 1;
	}
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
	// 0.0055555557 is 1/180, so at a time scale of 1 the bar fills in 180 seconds, matching the
	// day. The bar ignores pause but stops when timeScale is 0.
	if(!(Bar.fillAmount>=1))
	Bar.fillAmount=Bar.fillAmount+0.0055555557f * Time.deltaTime;
	
	if(!(AppController.GameOver)&&!(AppController.IsPaused))
	{
		// seconds ticks once CurTime passes EndTime of 1, and CurTime restarts at 0 without the
		// overshoot, so each tick takes a little over one second.
		if(!(CurTime<=EndTime)) {
			seconds++;
			CurTime = 0;
		}
		else CurTime+=1*Time.deltaTime;
	}
	
	if(seconds==(180)) 
	{
		AppController.TimeEnd = true;
		Closed_Shutter[0].SetActive(true);
		Closed_Shutter[1].SetActive(true);
		CharacterScriptObj.SetActive(false);
		CurTime = 0;
		// Moving past 180 runs this block once, even when the day's end stops the clock at 180.
		seconds++;
	}
	
	if(AppController.TimeEnd&&CheckToEndGame(Positions)&&CheckToEndGame(Coins)&&CheckToEndGame(Eating))
	{
		PlayerPrefs.SetInt("TotalScore",AppController.TotalCoins);
		if(AppController.Coins<AppController.TargetCoins)
		AppController.GameOver = true;
		else
		{
		AppController.Congrates = true;
		// The best coin count for each level is kept under "Score" plus the level number, for
		// example Score3.
		if(AppController.Coins>PlayerPrefs.GetInt("Score"+AppController.SelectedLevels))
		PlayerPrefs.SetInt("Score"+AppController.SelectedLevels,AppController.Coins);
		}
		
		GameOverTexts[0].SetActive(true);
		GameOverTexts[1].SetActive(true);
		GameOverTexts[2].SetActive(true);
		Shutter.SetActive(true);
		for(int i=0;i<texts.Length;i++)
		{
			texts[i].SetActive(false);
		}
		AppController.TimeEnd = false;
		
	}
		
	if(AppController.GameOver) {
        gameMusic = GameObject.Find("SoundObject");
		if(gameMusic) { GamePlaySound.AudioBegin = false; Destroy(gameMusic);}
        RecipeePop.SetActive(false);
        StorePop.SetActive(false);
        GameOver.SetActive(true);
        character.SetActive(false);
        Shapes.SetActive(false);
        PauseBtn.SetActive(false);
		Time.timeScale = 0;
		AppController.IsPaused=true;
       }
       
       else if(AppController.Congrates) {
        gameMusic = GameObject.Find("SoundObject");
		if(gameMusic) { GamePlaySound.AudioBegin = false; Destroy(gameMusic);}
        RecipeePop.SetActive(false);
        StorePop.SetActive(false);
      GameOverTexts[0].SetActive(true);
		GameOverTexts[1].SetActive(true);
		GameOverTexts[2].SetActive(true);
        Congrates.SetActive(true);
        character.SetActive(false);
        Shapes.SetActive(false);
        PauseBtn.SetActive(false);
		Time.timeScale = 0;
		AppController.IsPaused=true;
       }
	}
	
	/// <summary>
	/// Returns true only when every item is inactive in the hierarchy; an empty array returns
	/// false.
	/// </summary>
	public virtual  bool CheckToEndGame (GameObject[] Items) {
		
		for(int i=0;i<Items.Length;i++) {
			if(Items[i].activeInHierarchy) 
			{Iterator = 0;break;}
			Iterator++;
			if(Iterator==Items.Length) 
			{Iterator=0;return (true);}
		}
		return (false);
	}
}
