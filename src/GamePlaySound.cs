using UnityEngine;

[System.Serializable]
public class GamePlaySound : MonoBehaviour {
	
	public AudioClip SoundClip;
	
	[System.NonSerialized]
	public static bool AudioBegin;
	
	[System.NonSerialized]
	public static AudioSource SoundSource;
	// Use this for initialization
	public virtual void Awake () {
		
			// When sound is off, or music is already playing, this object stays and makes no
			// sound.
			if (AppController.isSound&& !AudioBegin) 
			{
				DontDestroyOnLoad(gameObject);
				SoundSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
				SoundSource.loop = true;
				SoundSource.clip = SoundClip;
				SoundSource.volume = 0.4f;
				SoundSource.Play();
				AudioBegin = true;
			}
	}
	
	// Use this for initialization
	public virtual void Start () {
		
	}
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
