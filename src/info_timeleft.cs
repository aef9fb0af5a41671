/*
 * Shows the battle controller's remaining time rounded up to a whole number, so 4.2 seconds shows
 * as 5, refreshed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class info_timeleft : MonoBehaviour
{
	public OTTextSprite textsprite;

	public _battle_controler battle_c;

	public virtual void Start()
	{
		textsprite = ((OTTextSprite)GetComponent(typeof(OTTextSprite)));
	}

	public virtual void Update()
	{
		if (textsprite != null)
		{
			textsprite.text = string.Empty + Mathf.Ceil(battle_c.timeleft);
		}
	}

	public virtual void Main()
	{
	}
}
