/*
 * Drives a combat unit that engages the closest object with the opposing tag wherever it is.
 * Unlike the hero script, there is no wait to reach the move goal. Update picks a target with
 * FindClosestEnemy and tests line of sight with raycastTarget. It walks to the hit point until
 * within attackrange, then fires on the firerate timer once it faces the target within 10 degrees.
 */
using System;
[System.Serializable]
public class soldier_ai_sentry : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform movetarget;
	public string attackTag = "hostile";
	public float attackrange = 10f;
	public UnityEngine.GameObject attackTarget;
	public  bool attackPoint;
	public UnityEngine.Vector3 attackPoint_V3;
	public health attackTargethealth;
	public UnityEngine.GameObject attackEffect;
	public  float firerate = 1.5f;
	public  float nextfireTime;
	public  int damage = 20;
	public UnityEngine.AudioClip[] sound;
	public isAttacking attackscript;
	public virtual void  Start()
	{
		attackscript = (isAttacking)(this.GetComponent(typeof(isAttacking)));
	}
	public virtual void  Update()
	{
		// Hostile units hunt defenders and every other tag hunts hostile. This is re-evaluated
		// each frame.
		if (this.transform.tag == "hostile") {
			attackTag = "defender";
		} else {
			attackTag = "hostile";
		}
		bool temp_attackstate = false;
		attackTarget = FindClosestEnemy();
		if (attackTarget) {
			attackTargethealth = (health)attackTarget.GetComponent(typeof(health));
		} else {
			// With no target, the move goal collapses onto the unit so it stops.
			movetarget.position = this.transform.position;
		}
		if (attackTarget) {
			attackPoint_V3 = raycastTarget();
			// When the line is blocked or hits nothing, the unit heads for the target's position
			// instead of the hit point.
			if (!attackPoint) {
				movetarget.position = attackTarget.transform.position;
			} else {
				float distance_attackPoint = UnityEngine.Vector3.Distance(attackPoint_V3, this.transform.position);
				// This is the distance to where the line met the target's collider, so wide
				// targets are engaged from their surface.
				if (distance_attackPoint > attackrange) {
					movetarget.position = attackPoint_V3;
				} else {
					movetarget.position = this.transform.position;
					// Face the Target
					UnityEngine.Vector3 direction = attackTarget.transform.position - this.transform.position;
					// The yaw difference is taken across the 0/360 wrap, so the target is seen as
					// in front on either side of 0.
					float lookAngle = UnityEngine.Mathf.DeltaAngle(this.transform.rotation.eulerAngles.y, UnityEngine.Quaternion.LookRotation(direction).eulerAngles.y);
					if (lookAngle <= 10 && lookAngle >= -10) {
						temp_attackstate = true;
						// Attack the Target
						if (nextfireTime < UnityEngine.Time.time) {
							// Range(0, 100) returns 0 to 99, so about one shot in four plays a
							// random clip.
							if (sound != null && sound.Length > 0 && UnityEngine.Random.Range(0, 100) > 75) {
								this.audio.PlayOneShot(sound[UnityEngine.Random.Range(0, sound.Length)]);
							}
							if (attackEffect) {
								attackEffect.SetActive(true);
							}
							nextfireTime = UnityEngine.Time.time + firerate;
							// Damage is applied only when the target has a health component; the
							// shot timer still resets either way.
							if (attackTargethealth) {
								((health)attackTarget.GetComponent(typeof(health))).hitpoints = ((health)attackTarget.GetComponent(typeof(health))).hitpoints - damage;
							}
						}
					} else {
						// Outside the facing window it only turns, so no shot is made on those
						// frames.
						iTween.LookUpdate(this.gameObject, attackTarget.transform.position, 1.5f);
					}
				}
			}
		}
		// Reset each frame, so isattacking reflects only the current frame's firing state.
		attackscript.isattacking = temp_attackstate;
	}
	public virtual UnityEngine.GameObject FindClosestEnemy()
	{
		// Scans every tagged object by squared distance. Ties keep the first found, and none found
		// gives null.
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
	public virtual UnityEngine.Vector3 raycastTarget()
	{
		UnityEngine.RaycastHit hit;
		UnityEngine.Vector3 result = default(UnityEngine.Vector3);
		// attackPoint is reset first, so a missed line leaves it false and returns the zero
		// vector.
		attackPoint = false;
		if (UnityEngine.Physics.Linecast(this.transform.position, attackTarget.transform.position, out hit)) {
			if (attackTarget.collider == hit.collider) {
				UnityEngine.Debug.DrawLine(this.transform.position, hit.point, UnityEngine.Color.green);
				attackPoint = true;
				result = hit.point;
			} else {
				UnityEngine.Debug.DrawLine(this.transform.position, hit.point, UnityEngine.Color.red);
				attackPoint = false;
				result = hit.point;
			}
		}
		return result;
	}
	public virtual void  Main()
	{
	}
}
