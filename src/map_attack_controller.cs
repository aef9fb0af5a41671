/*
 * showAttackMenu opens the attack menu and stores the chosen point both here and in the shared
 * game variables. AttackPoint later starts the battle only if the player has items and enough
 * gold. It charges the cost, sets the battle flags, hides the map and loads the battle scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class map_attack_controller : MonoBehaviour
{
	public GameObject attackmenu;

	public GameObject attackpoint;

	public GameObject mapGO;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void showAttackMenu(GameObject p)
	{
		attackmenu.SetActive(true);
		attackpoint = p;
		_game_variablesB.attackPoint = p;
	}

	public virtual void AttackPoint()
	{
		// Each attack raises the next cost by 100, so paying 300 leaves the next attack at 400.
		if (_game_variablesB.total_items > 0 && _game_variablesB.nextAttackCost <= _game_variablesB.gold)
		{
			_game_variablesB.tutorialCompleteStep(1);
			_game_variablesB.gold -= _game_variablesB.nextAttackCost;
			_game_variablesB.nextAttackCost += 100;
			_game_variablesB.battlerunning = true;
			_game_variablesB.battlelevel = true;
			mapGO.SetActive(false);
			// Every unit and item key starts the battle with a loot count of zero, and gold and
			// crystal loot are cleared as well, before the battle scene loads.
			_game_variablesB.inventory_loot = new Hashtable
			{
				{
					"hero",
					0
				},
				{
					"warrior",
					0
				},
				{
					"axeman",
					0
				},
				{
					"archer",
					0
				},
				{
					"rogue",
					0
				},
				{
					"bomb",
					0
				},
				{
					"potion",
					0
				},
				{
					"flame",
					0
				},
				{
					"bribe",
					0
				}
			};
			_game_variablesB.loot_gold = 0;
			_game_variablesB.loot_crystal = 0;
			Application.LoadLevel("levelSINGLE");
		}
		else
		{
			print("attack conditions not met");
		}
	}

	public virtual void Main()
	{
	}
}
