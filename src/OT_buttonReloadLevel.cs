/*
 * On click, restores normal time, shows the loading screen and reloads the current scene half a
 * second later.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonReloadLevel : MonoBehaviour {
	public OT_button button;
	public float executeTime;
	
	
	public void Start(){
		 button = (OT_button)GetComponent("OT_button");
	}
	
	public void Update(){
		if(button.clicked){
			Time.timeScale=1;
			button.clicked=false;
			executeTime = Time.time + (0.5f);
			GameObject.Find("_GUI_LoadingScreen").renderer.enabled =true;
		}
		
		 // A zero executeTime means there has been no click yet.
		 if(Time.time > executeTime && executeTime > 0 ) {
    		Application.LoadLevel(Application.loadedLevel);
		}
	}
}
