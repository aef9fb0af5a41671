/*
 * Each frame, writes used and total capacity as text such as 12 / 20 into the sibling text sprite,
 * and does nothing if no text sprite is attached.
 */
using System;
using UnityEngine;

[Serializable]
public class info_capacity : MonoBehaviour
{
	public OTTextSprite textsprite;

	public virtual void Start()
	{
		textsprite = ((OTTextSprite)GetComponent(typeof(OTTextSprite)));
	}

	public virtual void Update()
	{
		if (textsprite != null)
		{
			textsprite.text = _game_variablesB.capacity_used + " / " + _game_variablesB.capacity;
		}
	}

	public virtual void Main()
	{
	}
}
