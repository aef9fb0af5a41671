/*
 * Uses the same layout as the map bar, showing an icon for each item with a positive amount, but
 * centers the row on this object's x and then shifts it left by adjust.
 */
using System;
using UnityEngine;

[Serializable]
public class inventoryBarControlerBattle : MonoBehaviour
{
	public GameObject[] Icons;

	public string[] IconsRef;

	public float spacingOfset;

	public float adjust;

	public inventoryBarControlerBattle()
	{
		spacingOfset = 0.3f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		int shown = 0;
		for (int i = 0; i < Icons.Length; i++)
		{
			if (int.Parse(_game_variablesB.inventory_amount[IconsRef[i]] + string.Empty) > 0)
			{
				Icons[i].SetActive(true);
				shown++;
			}
			else
			{
				Icons[i].SetActive(false);
			}
		}
		// With this object at x 2, adjust 0.1 and two icons at spacing 0.3, xbase is 2 - 0.45 -
		// 0.1 = 1.45, which places the icons at 1.75 and 2.05.
		float xbase = transform.position.x + (0f - spacingOfset * shown - spacingOfset) / 2f - adjust;
		for (int i = 0; i < Icons.Length; i++)
		{
			if (Icons[i].active)
			{
				float x = xbase + spacingOfset;
				Vector3 position = Icons[i].transform.position;
				position.x = x;
				Icons[i].transform.position = position;
				xbase += spacingOfset;
			}
		}
	}

	public virtual void Main()
	{
	}
}
