/*
 * Shows the gold price and level of an inventory upgrade, and raises the level by one on an
 * affordable click while it is below the maximum.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonBuyUpgrade : MonoBehaviour {
	public OT_button button;
	
	public string inv_name;
	public OTTextSprite costText;
	public OTTextSprite descriptText;
	public GameObject turnOff;
	
	public void Start(){
		 button = (OT_button)GetComponent("OT_button");
	}
	
	public void Update(){
		int buyprice = int.Parse(_game_variablesB.inventory_level_cost[inv_name] +"");
		
		int maxlvl = int.Parse(_game_variablesB.inventory_level_max[inv_name] +"");
		
		int level = int.Parse(_game_variablesB.inventory_level[inv_name] +"");
		
		// At the maximum level turnOff is hidden, and later clicks change nothing.
		if(level>=maxlvl){
			turnOff.SetActive(false);
		}
		
		// The price grows with the square of the level: a base of 10 at level 2 gives 10 + 4*10 =
		// 50.
		buyprice += (level*level)*buyprice	;
		
		costText.text = buyprice+"";
		
		
		descriptText.text = "UPGRADE "+level+"/"+maxlvl;
		if(button.clicked && _game_variablesB.gold >= buyprice ){
			if(level<maxlvl){
			_game_variablesB.gold-=buyprice ;
			level++;
			_game_variablesB.inventory_level[inv_name] =""+level ;
			turnOff.SetActive(false);
			}
		}
	}
}
