using UnityEngine;

[System.Serializable]
public class SoundOnStart : MonoBehaviour {
	// Use this for initialization
	public virtual void Awake () {
		
		// Plays the clip already attached to this object, and only when music is on.
		if(AppController.isMusic)
		GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
