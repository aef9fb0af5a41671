/*
 * Holds no state and does nothing in any of its callbacks.
 */
using System;
using UnityEngine;

[Serializable]
public class map_click_drag : MonoBehaviour
{
	public map_click_drag()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
