using UnityEngine;

[System.Serializable]
public class StopGamePlay : MonoBehaviour {
	// Use this for initialization
	public virtual void Awake () {
		GameObject GamePlayM = GameObject.Find("SoundObject");
			if(GamePlayM) { GamePlaySound.AudioBegin = false; Destroy(GamePlayM);}
	}
	
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
