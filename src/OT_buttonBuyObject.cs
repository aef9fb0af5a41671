/*
 * On click, buys one unit of the named inventory item with gold, keeping the count as a string in
 * the inventory table.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonBuyObject : MonoBehaviour {
	public OT_button button;
	public string inv_name;
	public int limit = 999;
	
	public void Start(){
		button = (OT_button)GetComponent("OT_button");
	}
	
	public void Update(){
		if(button.clicked){
			int buyprice = int.Parse(_game_variablesB.inventory_price[inv_name] + "");
			int capacity_taken = int.Parse(_game_variablesB.inventory_capacity[inv_name] + "");
			int ammount = int.Parse(_game_variablesB.inventory_amount[inv_name] + "");
			
			// The limit check stops purchases once the stored count reaches limit.
			if(_game_variablesB.gold >= buyprice && ammount<limit){
				// The item also needs free capacity unless it takes none; for example, capacity 10
				// with 8 used refuses an item taking 3.
				if(_game_variablesB.capacity >=_game_variablesB.capacity_used+capacity_taken || capacity_taken==0){
					_game_variablesB.gold-=buyprice;
					ammount++;
					_game_variablesB.inventory_amount[inv_name] = ""+ammount ;
				}
			}
		}
	}
}
