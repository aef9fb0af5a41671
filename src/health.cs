using UnityEngine;

[System.Serializable]
public class health : MonoBehaviour {
	
	public int hitpoints = 100;
	public int hitpoints_cap = 100;
	public float grant_gold;
	public float gold_total;
	
	void Update () {
		// At 0 hitpoints the unit or building dies; a dead defender pays its gold into the loot and
		// the player's gold.
		if (hitpoints <= 0) {
			if (transform.tag == "defender") {
				_game_variablesB.loot_gold += (int)grant_gold;
				_game_variablesB.gold += (int)grant_gold;
			}
			// The whole unit goes: health bar, stars and move target sit beside it under one root.
			Destroy(transform.root.gameObject);
		}
	}
}
