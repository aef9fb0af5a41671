/*
 * Keeps a soldier_ai_beacon unit roaming between random objects tagged building_spawnpoint while
 * it has no attack target. Awake gathers those objects and picks one at random. Update points the
 * move goal at it and rerolls once the unit is within 4 units, possibly landing on the same one.
 */
using System;
[System.Serializable]
public class soldier_ai_patrol : UnityEngine.MonoBehaviour
{
	public soldier_ai_beacon s_ai;
	public UnityEngine.GameObject[] beakon;
	public  float NextUpdate;
	public  int currentbeakon;
	public virtual void  Awake()
	{
		s_ai = (soldier_ai_beacon)(this.GetComponent(typeof(soldier_ai_beacon)));
		beakon = UnityEngine.GameObject.FindGameObjectsWithTag("building_spawnpoint");
		// The scene needs at least one building_spawnpoint object, since Update indexes this array
		// every frame.
		currentbeakon = UnityEngine.Random.Range(0, beakon.Length);
	}
	public virtual void  Update()
	{
		if (s_ai.attackTarget == null) {
			s_ai.movetarget.position = beakon[currentbeakon].transform.position;
		}
		if (UnityEngine.Vector3.Distance(this.transform.position, beakon[currentbeakon].transform.position) < 4) {
			currentbeakon = UnityEngine.Random.Range(0, beakon.Length);
		}
	}
	public virtual void  Main()
	{
	}
}
