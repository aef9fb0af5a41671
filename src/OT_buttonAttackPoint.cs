/*
 * On click, shows the attack menu for this object's parent through the attack menu controller.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonAttackPoint : MonoBehaviour {
	public OT_button button;
	public map_attack_controller attack_controler;
	
	public void OnEnable(){
	button = (OT_button)GetComponent("OT_button");
	}
	
	public void Update(){
		// The controller is looked up by name only outside battles and battle levels, and the
		// lookup repeats each frame until it is found.
		if(attack_controler==null && !_game_variablesB.battlerunning  && !_game_variablesB.battlelevel){	// on lvl one this would search for controler to soon
			attack_controler = (map_attack_controller)GameObject.Find("_Attack_Menu_Controler").GetComponent(typeof(map_attack_controller));
		}
	
		if(button.clicked){
			attack_controler.showAttackMenu(transform.parent.gameObject);
		}
	}
}
