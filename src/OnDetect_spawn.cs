/*
 * Sets up a garrison size for each slot and totals it, then spawns defenders once enemies are
 * detected. In Start, with dyamicsize set, each slot is replaced by a random size clamped to 1..10
 * and added to totalspawns. Outside pvp, Start also looks up the LevelGenerator on the object
 * named _LevelGenerator. Update pulls troops from that generator's enemyTroops counts.
 */
using System;
[System.Serializable]
public class OnDetect_spawn : UnityEngine.MonoBehaviour
{
	public  bool detected;
	public UnityEngine.Transform[] garison_prefabs;
	public  int[] garison;
	public UnityEngine.Transform spawnpoint;
	public  int totalspawns = 0;
	public  float spawn_time;
	public  bool pvp;
	public LevelGenerator lev_gen_single;
	public  int level;
	public  bool dyamicsize;
	public virtual void  Start()
	{
		for (int i = 0; i < garison.Length; i++) {
			if (dyamicsize) {
				// Int Range excludes its upper bound: with level 12 and a slot of 3, the range is
				// Range(3, 8), giving 3 to 7.
				garison[i] = UnityEngine.Random.Range(1 + UnityEngine.Mathf.FloorToInt(level / 6f), 2 + UnityEngine.Mathf.FloorToInt(level / 6f * garison[i]));
				if (garison[i] < 1) {
					garison[i] = 1;
				}
				if (garison[i] > 10) {
					garison[i] = 10;
				}
			}
			totalspawns += garison[i];
		}
		if (pvp) {
			return ;
		}
		lev_gen_single = (LevelGenerator)(UnityEngine.GameObject.Find("_LevelGenerator").GetComponent(typeof(LevelGenerator)));
	}
	public virtual void  Update()
	{
		// Once set, detected is never cleared, so spawning continues after the enemies leave.
		if (detected_enemies.d > 0) {
			detected = true;
		}
		if (detected && UnityEngine.Time.time > spawn_time && !pvp) {
			for (int j = 0; j < lev_gen_single.enemyTroops.Length; j++) {
				if (lev_gen_single.enemyTroops[j] > 0) {
					UnityEngine.Transform spawnedtroop = (UnityEngine.Transform)UnityEngine.Object.Instantiate(lev_gen_single.enemyTroopsPrefabs[j], spawnpoint.position, spawnpoint.rotation);
					((health)spawnedtroop.GetComponentInChildren(typeof(health))).transform.tag = "defender";
					// One troop per second at most.
					spawn_time = UnityEngine.Time.time + 1;
					lev_gen_single.enemyTroops[j] = lev_gen_single.enemyTroops[j] - 1;
					// The break spends only the first slot that still has troops on each tick.
					break;
				}
			}
		}
	}
	public virtual void  Main()
	{
	}
}
