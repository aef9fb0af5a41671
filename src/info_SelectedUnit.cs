/*
 * Each frame, shows the selector object only while this item's reference string matches the one
 * currently selected in the linked click_spawn component.
 */
using System;
using UnityEngine;

[Serializable]
public class info_SelectedUnit : MonoBehaviour
{
	public click_spawn click_s;

	public GameObject selector;

	public string Selected_Ref;

	public virtual void Start()
	{
		selector.SetActive(false);
	}

	public virtual void Update()
	{
		if (Selected_Ref == click_s.Selected_Ref)
		{
			selector.SetActive(true);
		}
		else
		{
			selector.SetActive(false);
		}
	}

	public virtual void Main()
	{
	}
}
