/*
 * Shows the crystal unlock price for an inventory item and hides this button once the item is
 * marked active.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonBuyUnlock : MonoBehaviour {
	public OT_button button;
	
	public string inv_name;
	public GameObject turnOn;
	public OTTextSprite costText;
	
	public void Start(){
		 button = (OT_button)GetComponent("OT_button");
		
	}
	
	public void Update(){
		int buyprice = int.Parse(_game_variablesB.inventory_unlock_price[inv_name] +"");
		
		costText.text = buyprice+"";
		if(object.Equals(_game_variablesB.inventory_active[inv_name], "true")){
			gameObject.SetActive(false);
		}
		// An affordable click spends the crystals, marks the item active, shows turnOn and saves
		// prefs.
		if(button.clicked && _game_variablesB.crystals >= buyprice){
			_game_variablesB.crystals-=buyprice ;
			_game_variablesB.inventory_active[inv_name] ="true";
			
			turnOn.SetActive(true);
			_game_variablesB.savePrefs();
		}
	}
}
