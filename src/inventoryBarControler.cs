/*
 * Shows one icon for each inventory item with a positive amount and spaces the shown icons evenly
 * from left to right in array order, centered on world x 0.
 */
using System;
using UnityEngine;

[Serializable]
public class inventoryBarControler : MonoBehaviour
{
	public GameObject[] Icons;

	public string[] IconsRef;

	public float spacingOfset;

	public inventoryBarControler()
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
		// With three icons shown and spacing 0.3, xbase is -0.6, which places the icons at -0.3, 0
		// and 0.3.
		float xbase = (0f - spacingOfset * shown - spacingOfset) / 2f;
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
