/*
 * On click, shows the loading screen and, half a second later, loads the scene whose build index
 * follows the current one.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonNextLevel : MonoBehaviour {
	public OT_button button;
	public float executeTime;

	public void Start(){
		 button = (OT_button)GetComponent("OT_button");
		
	}
	
	public void Update(){
		if(button.clicked){
			button.clicked=false;
			executeTime = Time.time + (0.5f);
			GameObject.Find("_GUI_LoadingScreen").renderer.enabled =true;
		}
		
		 // executeTime stays zero until a click.
		 if(Time.time > executeTime && executeTime > 0 ) {
			 int level =Application.loadedLevel;
			 level++;
			 Application.LoadLevel(level);
		}
	}
}
