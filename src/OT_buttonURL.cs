/*
 * Opens the configured URL when clicked, after setting the time scale back to 1 and clearing the
 * button's click flag.
 */
using System;
using UnityEngine;

[Serializable]
public class OT_buttonURL : MonoBehaviour
{
	public OT_button button;

	public string url;

	public virtual void Start()
	{
		button = ((OT_button)GetComponent("OT_button"));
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
