/*
 * Shows the shared lives count as icons: SetLives hides every icon and then shows the first lives
 * of them. Update runs it again only when the count differs from the last one shown.
 */
using System;
using UnityEngine;

[Serializable]
public class info_lives : MonoBehaviour
{
	public GameObject[] lives;

	public int livesActive;

	public virtual void Start()
	{
		SetLives();
	}

	public virtual void Update()
	{
		if (livesActive != _game_variablesB.lives)
		{
			SetLives();
		}
	}

	public virtual void SetLives()
	{
		for (int i = 0; i < lives.Length; i++)
		{
			lives[i].SetActive(false);
			livesActive = 0;
		}
		for (int j = 0; j < _game_variablesB.lives; j++)
		{
			lives[j].SetActive(true);
			livesActive++;
		}
	}

	public virtual void Main()
	{
	}
}
