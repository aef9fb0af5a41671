using UnityEngine;

public class delay_playsound : MonoBehaviour {
	public float life = 5f;
	public bool played = true;

	public virtual void  Update (){
		life -= Time.deltaTime;
		// Despite its name, played starts true and is cleared after playing, which stops any
		// replay.
		if(life < 0 && played){
			if (audio != null) audio.Play (); //PLAYS A SOUND ONCE WHEN THE DELAY HAS RUN OUT		
			played = false;
		}
	}
	
	public virtual void Main() {}
}
