/*
 * Sells one unit of an inventory item per click, but only while an object named _Menu_Shop exists
 * in the scene.
 */
using System;
using UnityEngine;

[Serializable]
public class OT_buttonSellObject : MonoBehaviour
{
	public OT_button button;

	public string inv_name;

	public Transform Effect;

	public virtual void Start()
	{
		button = ((OT_button)GetComponent("OT_button"));
	}

	public virtual void Update()
	{
		if (button.clicked&&GameObject.Find("_Menu_Shop"))
		{
			// Tutorial step 5 is marked on every shop click, even when the item count is zero.
			_game_variablesB.tutorialCompleteStep(5);
			
			// Amounts are stored as objects and turned into numbers through a string, and a count
			// of zero or less blocks the sale.
			if (int.Parse(_game_variablesB.inventory_amount[inv_name]+string.Empty)>0)
			{				
				int amount = int.Parse(_game_variablesB.inventory_amount[inv_name]+string.Empty);
				amount--;
				_game_variablesB.inventory_amount[inv_name] = amount + string.Empty;
				int price = int.Parse(_game_variablesB.inventory_price[inv_name]+string.Empty);
				// The sale pays 80% of the price, rounded down: a price of 99 yields 79 gold.
				_game_variablesB.gold += Mathf.FloorToInt(price * 0.8f);
				if (Effect!=null)
				{
					UnityEngine.Object.Instantiate(Effect, transform.position+new Vector3(0,-30,-30), Quaternion.identity);
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
