/*
 * Hides the renderer once countdown seconds of real time pass after Start, which turns the delay
 * into an absolute deadline.
 */
using UnityEngine;

public class countdown_deactivate : MonoBehaviour {
	public float countdown = 0.8f;
	
	public virtual void  Start (){
		countdown+=Time.realtimeSinceStartup;
	}

	public virtual void  Update (){
		if(Time.realtimeSinceStartup > countdown)
		{
			this.renderer.enabled = false;
			countdown = 99999999999999;
		}
	}
	
	public virtual void Main() {
	}
}
