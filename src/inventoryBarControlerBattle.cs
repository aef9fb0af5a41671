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
		int num = 0;
		int num2 = 0;
		for (int num3 = 0; num3 < Icons.Length; num3 = num2 + 1)
		{
			// IconsRef must line up with Icons by index.
			if (int.Parse(_game_variablesB.inventory_amount[IconsRef[num3]] + string.Empty) > 0)
			{
				Icons[num3].SetActive(true);
				num++;
				num2 = num3;
			}
			else
			{
				Icons[num3].SetActive(false);
				num2 = num3;
			}
		}
		// Centred on this object's x, e.g. x 2, 2 icons, spacing 0.3, adjust 0 start at 1.55.
		float num4 = transform.position.x + (0f - spacingOfset * (float)num - spacingOfset) / 2f - adjust;
		num2 = 0;
		for (int num5 = 0; num5 < Icons.Length; num5 = num2 + 1)
		{
			if (Icons[num5].active)
			{
				float x = num4 + spacingOfset;
				Vector3 position = Icons[num5].transform.position;
				position.x = x;
				Icons[num5].transform.position = position;
				num4 += spacingOfset;
				num2 = num5;
			}
			else
			{
				num2 = num5;
			}
		}
	}

	public virtual void Main()
	{
	}
}
