/*
 * When LookAtPoint is called, turns this object so that its forward axis points at the given
 * target.
 */
using System;
using UnityEngine;

[Serializable]
public class map_connection_lookat : MonoBehaviour
{
	public map_connection_lookat() {}

	public virtual void LookAtPoint(Transform Target)
	{
		transform.LookAt(Target);
	}

	public virtual void Main()
	{
	}
}
