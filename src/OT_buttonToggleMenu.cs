/*
 * Toggles one object's active state on each click, where the target is assigned directly or looked
 * up by name at Start when findName is non-empty.
 */
using System;
using UnityEngine;

[Serializable]
public class OT_buttonToggleMenu : MonoBehaviour
{
	public OT_button button;

	public GameObject turn_on;

	public string findName;

	public float delay;

	private float timeout = 1E+09f;

	public OT_buttonToggleMenu()
	{
		findName = string.Empty;
		timeout = 1E+09f;
	}

	public virtual void Start()
	{
		button = ((OT_button)GetComponent("OT_button"));
		if (findName != string.Empty)
		{
			// GameObject.Find returns only active objects, so a named target that starts inactive
			// is not found.
			turn_on = GameObject.Find(findName);
		}
	}

	public virtual void Update()
	{
		if (button.clicked)
		{
			timeout = Time.time + delay;
			button.clicked = false;

			if (turn_on != null && turn_on.active==true)
			{
				turn_on.SetActive(false);
			}
			else if (turn_on != null){
				turn_on.SetActive(true);
			}
		}
	}

	public virtual void Main()
	{
	}
}
