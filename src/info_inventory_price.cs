/*
 * Each frame, shows the stored price of the inventory entry named by inv_name on the sibling text
 * sprite, turning the stored value into text.
 */
using System;
using UnityEngine;

[Serializable]
public class info_inventory_price : MonoBehaviour
{
	public OTTextSprite textsprite;

	public string inv_name;

	public virtual void Start()
	{
		textsprite = ((OTTextSprite)GetComponent(typeof(OTTextSprite)));
	}

	public virtual void Update()
	{
		if (textsprite != null)
		{
			textsprite.text = _game_variablesB.inventory_price[inv_name]+string.Empty;
		}
	}

	public virtual void Main()
	{
	}
}
