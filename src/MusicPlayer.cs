using UnityEngine;

public class MusicPlayer : MonoBehaviour {
	private static AudioSource musicSource = null;
	private static MusicPlayer instance;
	private bool muted;

	public static MusicPlayer Instance{
		get{
			return instance;
		}
	}

	void Awake(){
		// Only the first instance survives, as with SoundPlayer.
		if(instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		}

		instance = this;

		musicSource = GetComponent<AudioSource>();

		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// Each call flips between silent and full volume.
	/// </summary>
	public void mute(){
		muted = !muted;
		if(muted){
			musicSource.volume = 0;
		}else{
			musicSource.volume = 1;
		}
	}
}
