using UnityEngine;

//LOADING A LEVEL - PUT THIS OBJECT IN START SCENE...
public class load_screen : MonoBehaviour {
	
	//INPUT YOUR LEVEL
	public string level;
	public float timeout = 1.5f;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		
		//WHEN TIMEOUT REACHED - LOAD LEVEL
		if(Time.time > timeout){
			// Runs every frame after the timeout, asking for the level again until the scene
			// changes.
			Application.LoadLevel(level);
		}
	}
	
	public virtual void Main() {}
}
