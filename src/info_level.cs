/*
 * Once the item's stored level exceeds visible, turns on the first N star objects, where N is that
 * level; this code only turns stars on, never off.
 */
using System;
using UnityEngine;

[Serializable]
public class info_level : MonoBehaviour
{
	public string inv_name;

	public GameObject[] stars;

	public int visible;

	public virtual void Update()
	{
		int level = int.Parse(_game_variablesB.inventory_level[inv_name]+string.Empty);
		if (level > visible)
		{
			for (int i = 0; i < level; i++)
			{
				stars[i].SetActive(true);
			}
		}
	}

	public virtual void Main()
	{
	}
}
