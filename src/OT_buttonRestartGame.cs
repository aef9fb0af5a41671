/*
 * On click, restores normal time; half a second later it sets the title-screen flag, destroys the
 * tagged campaign map and loads the named scene.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonRestartGame : MonoBehaviour {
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
		
		 if(Time.time > executeTime && executeTime > 0 ) {
   	 		_game_variablesB.titlescreen=true;
    		
			 GameObject cm=GameObject.FindGameObjectWithTag("campaignMap");
			 Destroy(cm);
    		
			Application.LoadLevel(levelname);
    		
			
		}
	}
}
