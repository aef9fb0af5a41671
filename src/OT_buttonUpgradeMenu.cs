/*
 * Opens an upgrade panel for one inventory item and passes the item name to the panel's
 * buy-upgrade component, and hides itself once the item's level reaches its maximum.
 */
using System;
using UnityEngine;

[Serializable]
public class OT_buttonUpgradeMenu : MonoBehaviour
{
	public OT_button button;

	public string inv_name;

	public GameObject turn_on;

	public virtual void Start()
	{
		button = ((OT_button)GetComponent("OT_button"));
	}

	public virtual void Update()
	{
		if (int.Parse(_game_variablesB.inventory_level_max[inv_name]+string.Empty) <= int.Parse(_game_variablesB.inventory_level[inv_name]+string.Empty))
		{
			gameObject.SetActive(false);
		}
		// The panel opens only when the item's active entry equals the string true.
		if (button.clicked&&object.Equals(_game_variablesB.inventory_active[inv_name], "true"))
		{
			turn_on.SetActive(true);
			((OT_buttonBuyUpgrade)turn_on.GetComponentInChildren(typeof(OT_buttonBuyUpgrade))).inv_name = inv_name;
		}
	}

	public virtual void Main()
	{
	}
}
