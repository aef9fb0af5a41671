/*
 * Pans this object by mouse drag, scaled by speed, and clamps its world position to a rectangle
 * after each move. Dragging starts on any left press and stops on release, and no movement happens
 * while the shared GUIclicked flag is set.
 */
using System;
using UnityEngine;

[Serializable]
public class clickDragMainMenu : MonoBehaviour
{
	public float speed;

	public bool dragable;

	public float boundry_x_min;

	public float boundry_x_max;

	public float boundry_y_min;

	public float boundry_y_max;

	private bool dragging;

	private Vector3 delta;

	private Vector3 lastPos;

	public clickDragMainMenu()
	{
		speed = 0.1f;
		dragable = true;
		boundry_x_min = -10f;
		boundry_x_max = 10f;
		boundry_y_min = -10f;
		boundry_y_max = 10f;
		delta = Vector3.zero;
		lastPos = Vector3.zero;
	}

	public virtual void Update()
	{
		if (dragging && dragable && !_game_variablesB.GUIclicked)
		{
			// The delta is in screen pixels, so with speed 0.1 a 50-pixel drag moves 5 units in
			// local space.
			delta = Input.mousePosition - lastPos;
			transform.Translate(delta.x * speed, delta.y * speed, 0f);
			lastPos = Input.mousePosition;
			if (transform.position.x < boundry_x_min)
			{
				Vector3 position = transform.position;
				position.x = boundry_x_min;
				transform.position = position;
			}
			if (transform.position.x > boundry_x_max)
			{
				Vector3 position = transform.position;
				position.x = boundry_x_max;
				transform.position = position;
			}
			if (transform.position.y < boundry_y_min)
			{
				Vector3 position = transform.position;
				position.y = boundry_y_min;
				transform.position = position;
			}
			if (transform.position.y > boundry_y_max)
			{
				Vector3 position = transform.position;
				position.y = boundry_y_max;
				transform.position = position;
			}
		}
		// The press is handled after the move step, so the first frame only records lastPos and
		// the object does not jump.
		if (Input.GetMouseButtonDown(0))
		{
			dragging = true;
			lastPos = Input.mousePosition;
		}
		if (Input.GetMouseButtonUp(0))
		{
			dragging = false;
		}
	}

	public virtual void Main()
	{
	}
}
