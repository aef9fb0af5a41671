/*
 * When the sibling OT_button reports a click, it asks the attack controller for an attack point
 * and hides turnOff.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonAttack : MonoBehaviour {
	public OT_button button;
	public map_attack_controller attack_controler;
	public GameObject turnOff;
	
	public void Start(){
		button = (OT_button)GetComponent("OT_button");
		
	}
	
	public void Update(){
		if(button.clicked){
			attack_controler.AttackPoint();
			turnOff.SetActive(false);
		}
	}
}
