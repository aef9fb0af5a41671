/*
 * Keeps one audio source playing across scene loads, using the game clip while the battle-level
 * flag is set and the menu clip otherwise.
 */
using UnityEngine;

[System.Serializable]
public class _MusicControler : MonoBehaviour {
    public AudioClip SoundClip;
	public AudioClip SoundClipGame;
    private AudioSource SoundSource;
	
	public void Awake(){
        DontDestroyOnLoad(gameObject);
        SoundSource = (AudioSource)gameObject.GetComponent(typeof(AudioSource));
    }
	
	
	public void Start(){
        SoundSource.clip = SoundClip;
        SoundSource.Play();
    }
	
	public void Update(){
		
		// Checking the current clip first means each switch restarts playback only once, not every
		// frame.
		if(!_game_variablesB.battlelevel && SoundSource.clip!=SoundClip){
			SoundSource.Stop();
			SoundSource.clip = SoundClip;
			SoundSource.Play();
		
		}
		
		if(_game_variablesB.battlelevel && SoundSource.clip!=SoundClipGame){
			SoundSource.Stop();
			SoundSource.clip = SoundClipGame;
			SoundSource.Play();
		
		}
	
	}
}
