/*
 * Shows the shared cost of the next attack as text on the sibling text sprite each frame, skipping
 * the update when no text sprite is present.
 */
using System;
using UnityEngine;

[Serializable]
public class info_nextattackcost : MonoBehaviour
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
			textsprite.text = _game_variablesB.nextAttackCost + string.Empty;
		}
	}

	public virtual void Main()
	{
	}
}
