/*
 * After a click, waits delay seconds and then activates up to two objects and deactivates up to
 * three, skipping any slot left unassigned.
 */
using System;
using UnityEngine;

[Serializable]
public class OT_buttonSwitchMenus : MonoBehaviour
{
	public OT_button button;

	public GameObject turn_on;

	public GameObject turn_on2;

	public GameObject turn_off;

	public GameObject turn_off2;

	public GameObject turn_off3;

	public float delay;

	/// <summary>
	/// A huge sentinel time means no switch is pending, and Update resets to it after firing.
	/// </summary>
	private float timeout = 1E+09f;

	public virtual void Start()
	{
		button = ((OT_button)GetComponent("OT_button"));
	}

	public virtual void Update()
	{
		if (button.clicked)
		{
			// A new click restarts the countdown: with delay 0.5, a click at t=3 fires on the
			// first frame after t=3.5.
			timeout = Time.time + delay;
		}
		if (Time.time <= timeout)
		{
			return;
		}
		if (!(turn_on == null))
		{
			turn_on.SetActive(true);
		}
		if (!(turn_on2 == null))
		{
			turn_on2.SetActive(true);
		}
		if (!(turn_off == null))
		{
			turn_off.SetActive(false);
		}
		if (!(turn_off2 == null))
		{
			turn_off2.SetActive(false);
		}
		if (!(turn_off3 == null))
		{
			turn_off3.SetActive(false);
		}
		timeout = 1E+09f;
	}

	public virtual void Main()
	{
	}
}
