/*
 * During a running battle, a click spends cost crystals to add extratime to the battle timer and
 * then saves prefs; with too few crystals nothing happens.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonBuyExtraTime : MonoBehaviour {
	public OT_button button;
	public int cost =5;
	public int extratime= 20;
	public _battle_controler battle_c;
	
	public void Start(){
		button = (OT_button)GetComponent("OT_button");
		
	}
	
	public void Update(){
		if(button.clicked && _game_variablesB.battlerunning){
			if(_game_variablesB.crystals >= cost ){
				_game_variablesB.crystals-=cost ;
				battle_c.timeleft +=extratime;
				new OTSound("upgrade");
				_game_variablesB.savePrefs();
			}
		}
	}
}
