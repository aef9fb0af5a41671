/*
 * Moves toward the closest object carrying attackTag, with no line-of-sight test. When it is
 * within attackrange and facing the target within 10 degrees, it shows its attack effect and sets
 * its own hitpoints to zero. FindClosestEnemy supplies the target each frame, and Update turns
 * that into a move goal or this action.
 */
using System;
[System.Serializable]
public class soldier_ai_infiltrator : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform movetarget;
	public string attackTag = "hostile";
	public float attackrange = 10f;
	public UnityEngine.GameObject attackTarget;
	public health attackTargethealth;
	public UnityEngine.GameObject attackEffect;
	public  float firerate = 1.5f;
	public  float nextfireTime;
	public  int damage = 20;
	public virtual void  Start()
	{
	}
	public virtual void  Update()
	{
		// The distance is taken to the target's centre, and obstacles between the two are not
		// checked.
		attackTarget = FindClosestEnemy();
		if (attackTarget) {
			attackTargethealth = (health)attackTarget.GetComponent(typeof(health));
		} else {
			// With no target, the move goal is set to the unit's own position so it stands still.
			movetarget.position = this.transform.position;
		}
		if (attackTarget) {
			float distance_attackTarget = UnityEngine.Vector3.Distance(attackTarget.transform.position, this.transform.position);
			if (distance_attackTarget > attackrange) {
				movetarget.position = attackTarget.transform.position;
			} else {
				movetarget.position = this.transform.position;
				// Face the Target
				UnityEngine.Vector3 direction = attackTarget.transform.position - this.transform.position;
				float lookAngle = UnityEngine.Mathf.DeltaAngle(this.transform.rotation.eulerAngles.y, UnityEngine.Quaternion.LookRotation(direction).eulerAngles.y);
				if (lookAngle <= 10 && lookAngle >= -10) {
					// Only when an attackEffect is assigned does the unit zero its own health
					// component. Without one, it stays in place facing the target.
					if (attackEffect != null) {
						attackEffect.SetActive(true);
						((health)GetComponent(typeof(health))).hitpoints = 0;
					}
				} else {
					// Turning happens over later frames, so the action waits until the facing test
					// passes.
					iTween.LookUpdate(this.gameObject, attackTarget.transform.position, 1.5f);
				}
			}
		}
	}
	/// <summary>
	/// This is a linear scan using squared distances. It returns null when nothing carries
	/// attackTag.
	/// </summary>
	public virtual UnityEngine.GameObject FindClosestEnemy()
	{
		UnityEngine.GameObject[] gos = UnityEngine.GameObject.FindGameObjectsWithTag(attackTag);
		UnityEngine.GameObject closest = null;
		float distance = float.PositiveInfinity;
		UnityEngine.Vector3 position = this.transform.position;
		for (int index = 0; index < gos.Length; index++) {
			UnityEngine.GameObject go = gos[index];
			UnityEngine.Vector3 diff = (go.transform.position - position);
			float curDistance = diff.sqrMagnitude;
			if (curDistance < distance) {
				closest = go;
				distance = curDistance;
			}
		}
		return closest;
	}
	public virtual void  Main()
	{
	}
}
