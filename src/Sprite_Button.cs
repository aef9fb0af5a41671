/*
 * Makes a 2D sprite act as a button: a left press over its own collider shrinks it, or its parent,
 * with iTween. On release the scale is restored, and clicked is set if the pointer is still over
 * it. The next Update clears clicked, so it stays true for about one frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Sprite_Button : MonoBehaviour
{
	public bool clicked;

	public float clickscale;

	public bool clickover;

	/// <summary>
	/// This is the resting scale taken at Start from this object or, with Scale_Parent, from its
	/// parent.
	/// </summary>
	public Vector3 startScale;

	public Camera GUICAMERA;

	public bool Scale_Parent;

	public Sprite_Button()
	{
		clickscale = 0.9f;
	}

	public virtual void Start()
	{
		startScale = transform.localScale;
		if (Scale_Parent)
		{
			startScale = transform.parent.localScale;
		}
	}

	public virtual void OnEnable()
	{
		clicked = false;
	}

	public virtual void Update()
	{
		GameObject scaler = gameObject;
		if (Scale_Parent)
		{
			scaler = transform.parent.gameObject;
		}
		if (clicked)
		{
			clicked = false;
		}
		if (Input.GetMouseButtonDown(0))
		{
			clicked = false;
			if (rayhittest())
			{
				iTween.ScaleTo(scaler, iTween.Hash(
					"scale",
					new Vector3(startScale.x * clickscale, startScale.y * clickscale, startScale.z * clickscale),
					"time",
					0.5f,
					"ignoretimescale",
					true
				));
				clickover = true;
			}
		}
		// Because of clickover, a release counts only if the press began on this button.
		if (Input.GetMouseButtonUp(0) && clickover)
		{
			clickover = false;
			iTween.ScaleTo(scaler, startScale, 0.2f);
			if (rayhittest())
			{
				clicked = true;
			}
			else
			{
				clicked = false;
			}
		}
	}

	/// <summary>
	/// Casts a zero-length 2D ray at the mouse's world point through the main camera and returns
	/// true only if the hit collider belongs to this object.
	/// </summary>
	public virtual bool rayhittest()
	{
		RaycastHit2D hit2d = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition),
										                        Vector2.zero);
		
		if(hit2d.collider != null)
		Debug.Log("object clicked: " + hit2d.collider.tag);
		
		if (hit2d.collider != null && hit2d.collider.gameObject == base.gameObject)
		{
			return true;
		}
		return false;
	}

	public virtual void Main()
	{
	}
}
