using UnityEngine;

[System.Serializable]
public class MainMenuSound : MonoBehaviour {
	
	public AudioClip SoundClip;
	
	[System.NonSerialized]
	public static AudioSource SoundSource;
	// Use this for initialization
	public virtual void Awake () {
		
	AppController.isMusic=true;
	AppController.isSound=true;
	SoundSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
	SoundSource.loop=true;
	SoundSource.clip= SoundClip;
	if(AppController.isMusic)SoundSource.Play();
	}
	
	// Use this for initialization
	public virtual void Start () {
		
	}
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// The static source belongs to the most recent menu object to run Awake.
	/// </summary>
	public static void StopSound () {
		SoundSource.Stop();
	}
	
	public static void PlaySound () {
		SoundSource.Play();
	}
}
