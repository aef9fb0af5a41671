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
		int num = 0;
		int num2 = 0;
		for (int num3 = 0; num3 < Icons.Length; num3 = num2 + 1)
		{
			// IconsRef must line up with Icons by index.
			if (int.Parse(_game_variablesB.inventory_amount[IconsRef[num3]] + string.Empty) > 0)
			{
				Icons[num3].SetActive(true);
				num++;
			}
			else
			{
				Icons[num3].SetActive(false);
			}
			num2 = num3;
		}
		// Start point centres the row, e.g. 3 icons at 0.3 start at -0.6, giving x = -0.3, 0, 0.3.
		float num4 = (0f - spacingOfset * (float)num - spacingOfset) / 2f;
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
			}
			num2 = num5;
		}
	}

	public virtual void Main()
	{
	}
}
