/*
 * Keeps one persistent sound player whose single AudioSource, held statically, plays every clip,
 * so a new clip replaces whatever was playing.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class SoundPlayer : MonoBehaviour {
	private static AudioSource efxSource= null;
	private static SoundPlayer instance;
	private bool muted;
	
	public float lowPitchRange = .95f;              //The lowest a sound effect will be randomly pitched.
	public float highPitchRange = 1.05f;            //The highest a sound effect will be randomly pitched.
	
	public static SoundPlayer Instance{
		get{
			return instance;
		}
	}
	
	void Awake(){
		// The first instance to wake keeps the slot; later copies destroy their own game object.
		if(instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		}
		
		instance = this;
		
		efxSource = GetComponent<AudioSource>();
		
		DontDestroyOnLoad(gameObject);
	}
	
	public AudioClip Shuffle;
	public AudioClip Result;
	public AudioClip Win;
	public AudioClip Buy;
	public AudioClip Button;


	
	public void PlaySingle(AudioClip clip){
		efxSource.clip = clip;
		efxSource.Play ();
	}
	public void StopSong(){
		efxSource.Stop ();
	}
	
	
	public void mute(){
		muted = !muted;
		// Volume is forced to 0 or 1, replacing any other level.
		if(muted){
			efxSource.volume = 0;
		}else{
			efxSource.volume = 1;
		}
	}
	public void RandomizeSfx (AudioClip clip){
		
		
		// With the defaults, pitch lands between .95 and 1.05; it stays on the source, so a later
		// PlaySingle keeps it.
		float randomPitch = Random.Range (lowPitchRange, highPitchRange);
		efxSource.pitch = randomPitch;
		efxSource.clip = clip;
		efxSource.Play ();
	}
}
