/*
 * On click, clears the battle-level flag, which the music controller reads, and loads the named
 * scene.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonBacktomenu : MonoBehaviour {
	public OT_button button;
	public string levelname;
	
	public void Start(){
		button = (OT_button)GetComponent("OT_button");
		
	}
	
	public void Update(){
		if(button.clicked){
			
			_game_variablesB.battlelevel = false;
			Application.LoadLevel(levelname);
			
		}
	}
}
