/*
 * Destroys its game object once life seconds of game time have counted down below zero.
 */
using UnityEngine;

public class countdown_destroy : MonoBehaviour {
	public float life = 5f;

	public virtual void  Update (){
		life -= Time.deltaTime;
		if(life < 0){
			Destroy (this.gameObject);		
		}
	}
	
	public virtual void Main() {	}
}
