/*
 * Roams between random building_spawnpoint objects, like the plain patrol, but it steers a
 * soldier_ai, a soldier_ai_archer, or both if both are present. A controller's move goal is
 * overridden only while it has no attack target. The next beacon is chosen once the unit gets
 * within 4 units.
 */
using System;
[System.Serializable]
public class soldier_ai_patrol_pvp : UnityEngine.MonoBehaviour
{
	public soldier_ai s_ai;
	public soldier_ai_archer s_ai_a;
	public UnityEngine.GameObject[] beakon;
	public  float NextUpdate;
	public  int currentbeakon;
	public virtual void  Awake()
	{
		s_ai = (soldier_ai)(this.GetComponent(typeof(soldier_ai)));
		s_ai_a = (soldier_ai_archer)(this.GetComponent(typeof(soldier_ai_archer)));
		beakon = UnityEngine.GameObject.FindGameObjectsWithTag("building_spawnpoint");
		currentbeakon = UnityEngine.Random.Range(0, beakon.Length);
	}
	public virtual void  Update()
	{
		// Each controller is tested for presence, so the component works on melee or archer units.
		// The reroll below runs whichever is found.
		if (s_ai && s_ai.attackTarget == null) {
			s_ai.movetarget.position = beakon[currentbeakon].transform.position;
		}
		if (s_ai_a && s_ai_a.attackTarget == null) {
			s_ai_a.movetarget.position = beakon[currentbeakon].transform.position;
		}
		if (UnityEngine.Vector3.Distance(this.transform.position, beakon[currentbeakon].transform.position) < 4) {
			currentbeakon = UnityEngine.Random.Range(0, beakon.Length);
		}
	}
	public virtual void  Main()
	{
	}
}
