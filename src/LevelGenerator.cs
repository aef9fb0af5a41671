/*
 * Builds a battle map at scene start: the attacked map point's difficulty sets a level, a random
 * blank ground piece and any boss or rare spawn are placed, and shuffled building spawn points are
 * filled first with base buildings, then with patrol troops.
 */
using UnityEngine;

[System.Serializable]
public class LevelGenerator : MonoBehaviour {

	public int level;
	
	public Transform[] garison_troops;
	public Transform[] patrol_troops;
	public Transform[] boss_troops;
	public Transform[] rare_spawn;
	
	public Transform[] Base_Buildings;
	public Transform[] BaseCommand_Buildings;
	public Transform[] BaseDefence_Buildings;
	public Transform[] Walls;
	public Transform[] blanks;
	
	public int gold_available;
	
	public GameObject[] building_spawnpoints; // we need to select a complete random selection, not the first x amount
	
	public int[] enemyTroops;
	public Transform[] enemyTroopsPrefabs; // what is the enemy troops
	public int[] enemyTroopsMinLevel; // what is the minimum level, for what to spawn
	public int[] enemyTroopsMaxLevel; // this is to make difficulty differences more drastic
	
	void Start () {
		map_point_controler mapp = (map_point_controler)_game_variablesB.attackPoint.GetComponent("map_point_controler");
		// Difficulty grows quadratically. Difficulty 3 gives 1 + ceil(9/2), which is 6.
		level =  (int)( 1 + Mathf.Ceil(mapp.difficultyLevel*mapp.difficultyLevel  / 2f ));
		// The min and max level arrays are indexed alongside this one, so they must be at least as
		// long; entries whose level window is missed stay 0.
		enemyTroops = new int[ enemyTroopsPrefabs.Length];
		
		Instantiate(blanks[Random.Range(0,blanks.Length)], transform.position, Quaternion.Euler(0,Random.Range(0.0F,360.0F),0));
		
		// level/10 is integer division, so level 6 gives 3 and level 23 gives 5.
		int max_b = 3 + Mathf.FloorToInt(level/10);
		if ( max_b < 2) 
			max_b = 2;
		if ( max_b > 7)
			max_b = 8;
		
		print ("max_b" + max_b);
		
		int max_g = 3 + Mathf.FloorToInt(level/10);
		if ( max_g < 2) 
			max_g = 2;
		if ( max_g > 9) 
			max_g = 9;
		
		// The upper bound of the int Random.Range is exclusive, so with max_b 3 base_buildings is
		// always 2.
		int base_buildings = Random.Range(2,max_b);
		int garison_buildings = Random.Range(2,max_g);
		
		if (mapp.boss || mapp.miniboss ) {
			Instantiate(boss_troops[Random.Range(0,boss_troops.Length)], transform.position, transform.rotation);
		} else if (mapp.chest){
			Instantiate(rare_spawn[Random.Range(0,rare_spawn.Length)], transform.position, transform.rotation);
		}
		
		for ( int i = 0; i < enemyTroopsPrefabs.Length ; i+=1) {
			if (level >= enemyTroopsMinLevel[i] && level < enemyTroopsMaxLevel[i]) {
				// At level 6 the factor is 1 or 2, giving 2 or 4 troops with two base buildings.
				enemyTroops[i] = base_buildings * Random.Range(1 + Mathf.FloorToInt(level/10),3 + Mathf.FloorToInt(level/10));
				if ( enemyTroops[i] < 1 )
					enemyTroops[i] = 1;
				if ( enemyTroops[i] >  8 )
					enemyTroops[i] = 8;
			}
		}
		
		building_spawnpoints =  GameObject.FindGameObjectsWithTag("building_spawnpoint");
		
		RandomizeBuiltinArray(building_spawnpoints);
	
		// Spare spawn points stay empty, and with too few points some buildings are never placed.
		foreach (GameObject target in building_spawnpoints) { 
				if (base_buildings > 0) {
					Instantiate(Base_Buildings[Random.Range(0,Base_Buildings.Length)], target.transform.position, transform.rotation);
					base_buildings -= 1;
				}
				else if (garison_buildings > 0 ){
					Instantiate(patrol_troops[Random.Range(0,patrol_troops.Length)], target.transform.position, transform.rotation);
					garison_buildings -= 1;
				}		
		}
		
		
	}
	
	void Update () {
	
	}
	
	/// <summary>
	/// Shuffles the array in place with Fisher-Yates. A GameObject[] can be passed through array
	/// covariance, and arrays with fewer than two elements come back unchanged.
	/// </summary>
	public static void RandomizeBuiltinArray ( object[] arr ) {
		for (int i = arr.Length - 1; i > 0; i--) {
			// Range(0,i+1) includes i, so every order is equally likely.
			int r = Random.Range(0,i+1);
			object tmp = arr[i];
			arr[i] = arr[r];
			arr[r] = tmp;
		}
	}
}
