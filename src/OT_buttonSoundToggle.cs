/*
 * When the sibling button reports a click, flips the enabled state of an AudioSource on another
 * object, which is found by name each time this component is enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class OT_buttonSoundToggle : MonoBehaviour
{
	public OT_button button;

	public AudioSource audios;

	public string searchGO;

	public virtual void OnEnable()
	{
		button = ((OT_button)GetComponent("OT_button"));
		GameObject found = GameObject.Find(searchGO);
		audios = ((AudioSource)found.GetComponent(typeof(AudioSource)));
	}

	public virtual void Update()
	{
		if (button.clicked)
		{
			audios.enabled = !audios.enabled;
		}
	}

	public virtual void Main()
	{
	}
}
