using UnityEngine;

public class ScoreText : MonoBehaviour
{

	public GameObject ScoreObj;
	// Use this for initialization
	void Start ()
	{	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Read every frame, so purchases show without a refresh; a missing key shows 0.
		ScoreObj.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("TotalScore").ToString();
	
	}
}
