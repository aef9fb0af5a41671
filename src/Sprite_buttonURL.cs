/*
 * When the sprite button is clicked, sets the time scale back to 1, clears the click flag and
 * opens the configured URL.
 */
using System;
using UnityEngine;

[Serializable]
public class Sprite_buttonURL : MonoBehaviour
{
	public Sprite_Button button;

	public string url;

	public virtual void Start()
	{
		button = ((Sprite_Button)GetComponent("Sprite_Button"));
	}

	public virtual void Update()
	{
		if (button.clicked)
		{
			Time.timeScale = 1f;
			button.clicked = false;
			Application.OpenURL(url);
		}
	}

	public virtual void Main()
	{
	}
}
