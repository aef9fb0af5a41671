/*
 * Applies per-level stats once in Start from arrays indexed by lvl. The values go to the health
 * component and to whichever soldier AI scripts are present. Each array must have more than lvl
 * entries.
 */
using System;
[System.Serializable]
public class soldier_lvl : UnityEngine.MonoBehaviour
{
	public  int lvl;
	public int[] hitpoints;
	public int[] damage;
	public float[] grantgold;
	public virtual void  Start()
	{
		// A zero entry keeps the existing value, so a level can override only some stats. For
		// example, hitpoints {0, 150} at lvl 1 sets both the cap and the current hitpoints to 150.
		if (hitpoints[lvl] != 0) {
			((health)this.GetComponent(typeof(health))).hitpoints_cap = hitpoints[lvl];
			((health)this.GetComponent(typeof(health))).hitpoints = hitpoints[lvl];
		}
		if (grantgold[lvl] != 0) {
			((health)this.GetComponent(typeof(health))).grant_gold = grantgold[lvl];
			((health)this.GetComponent(typeof(health))).gold_total = grantgold[lvl];
		}
		// The damage value is pushed into every listed AI script found on the object, not just the
		// first.
		if (damage[lvl] != 0) {
			if (this.GetComponent(typeof(soldier_ai))) {
				((soldier_ai)this.GetComponent(typeof(soldier_ai))).damage = damage[lvl];
			}
			if (this.GetComponent(typeof(soldier_ai_beacon))) {
				((soldier_ai_beacon)this.GetComponent(typeof(soldier_ai_beacon))).damage = damage[lvl];
			}
			if (this.GetComponent(typeof(soldier_ai_archer))) {
				((soldier_ai_archer)this.GetComponent(typeof(soldier_ai_archer))).damage = damage[lvl];
			}
			if (this.GetComponent(typeof(soldier_ai_hero))) {
				((soldier_ai_hero)this.GetComponent(typeof(soldier_ai_hero))).damage = damage[lvl];
			}
			if (this.GetComponent(typeof(soldier_ai_infiltratorr))) {
				((soldier_ai_infiltratorr)this.GetComponent(typeof(soldier_ai_infiltratorr))).damage = damage[lvl];
			}
		}
	}
	public virtual void  Main()
	{
	}
}
