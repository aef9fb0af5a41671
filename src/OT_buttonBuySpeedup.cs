/*
 * During a running battle, a click at normal speed with enough crystals buys double time scale;
 * any other click sets the time scale back to one.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonBuySpeedup : MonoBehaviour {
	public OT_button button;
	public int cost =5;
	
	public void Start(){
		button = (OT_button)GetComponent("OT_button");
		
	}
	
	public void Update(){
		if(button.clicked && _game_variablesB.battlerunning){
			if(_game_variablesB.crystals >= cost && Time.timeScale == 1 ){
				_game_variablesB.crystals-=cost ;
				Time.timeScale = 2;
				new OTSound("upgrade");
				_game_variablesB.savePrefs();
			}else{
				Time.timeScale=1;
			
			}
		}
	}
}
