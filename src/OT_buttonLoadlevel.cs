/*
 * On click, restores normal time scale and loads the named scene half a second later.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonLoadlevel : MonoBehaviour {
	public OT_button button;
	public string levelname;
	public float executeTime;
	
	
	public void Start(){
		 button = (OT_button)GetComponent("OT_button");
		
	}
	
	public void Update(){
		if(button.clicked){
			Time.timeScale=1;
			button.clicked=false;
			executeTime = Time.time + (0.5f);
			
		}
		
		 // executeTime stays at zero until a click, so no load happens before one.
		 if(Time.time > executeTime && executeTime > 0 ) {
    		Application.LoadLevel(levelname);
		}
	}
}
