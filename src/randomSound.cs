using UnityEngine;

[System.Serializable]
public class randomSound : MonoBehaviour {
	
	public AudioClip[] sounds; 
	public randomSound () {}
	
	void Start () {
		// A clip that is already playing, for example one set to play on awake, is left alone, and
		// with no clips there is nothing to pick.
		if ( (audio).isPlaying || sounds.Length == 0 ) { 
            return;
        }
		
		(audio).clip = sounds[Random.Range(0,sounds.Length)];
		(audio).Play();
	}
}
