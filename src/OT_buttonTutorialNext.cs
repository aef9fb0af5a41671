/*
 * Marks the configured tutorial step complete through the shared game variables on each frame the
 * sibling button reports a click.
 */
using System;
using UnityEngine;

[Serializable]
public class OT_buttonTutorialNext : MonoBehaviour
{
	public OT_button button;

	public int tutorialStep;

	public virtual void Start()
	{
		button = ((OT_button)GetComponent("OT_button"));
	}

	public virtual void Update()
	{
		if (button.clicked)
		{
			_game_variablesB.tutorialCompleteStep(tutorialStep);
		}
	}

	public virtual void Main()
	{
	}
}
