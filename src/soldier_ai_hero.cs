/*
 * Drives a combat unit toward the closest object with the opposing tag and hits it on a timer.
 * Update does targeting only after the unit has come within 5 units of its movetarget. It then
 * uses raycastTarget to test line of sight and moves to the hit point until in range. Once it
 * faces the target within 10 degrees, it fires every firerate seconds. Update writes the result
 * each frame to the isAttacking component.
 */
using System;
[System.Serializable]
public class soldier_ai_hero : UnityEngine.MonoBehaviour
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
		// Units tagged hostile hunt defenders and every other tag hunts hostile. This is
		// recomputed each frame, so a retag takes effect at once.
		if (this.transform.tag == "hostile") {
			attackTag = "defender";
		} else {
			attackTag = "hostile";
		}
		bool temp_attackstate = false;
		attackTarget = FindClosestEnemy();
		float distance_movetarget = UnityEngine.Vector3.Distance(movetarget.position, this.transform.position);
		// While the unit is still more than 5 units from its move goal, it keeps that order and
		// isattacking stays false.
		if (distance_movetarget < 5) {
			if (attackTarget) {
				attackTargethealth = (health)attackTarget.GetComponent(typeof(health));
			} else {
				// With no target, the move goal is pinned to the unit's own position so it stops.
				movetarget.position = this.transform.position;
			}
			if (attackTarget) {
				attackPoint_V3 = raycastTarget();
				// The linecast hit nothing or something other than the target, so the unit heads
				// for the target itself rather than the blocking point.
				if (!attackPoint) {
					movetarget.position = attackTarget.transform.position;
				} else {
					float distance_attackPoint = UnityEngine.Vector3.Distance(attackPoint_V3, this.transform.position);
					// The distance is measured to the linecast hit point on the target's collider,
					// not to its centre.
					if (distance_attackPoint > attackrange) {
						movetarget.position = attackPoint_V3;
					} else {
						movetarget.position = this.transform.position;
						// Face the Target
						UnityEngine.Vector3 direction = attackTarget.transform.position - this.transform.position;
						// The yaw difference is taken across the 0/360 wrap, so 355 against 5
						// gives -10 and passes the 10 degree window.
						float lookAngle = UnityEngine.Mathf.DeltaAngle(this.transform.rotation.eulerAngles.y, UnityEngine.Quaternion.LookRotation(direction).eulerAngles.y);
						// The unit must be in range and within 10 degrees of facing before it can
						// fire.
						if (lookAngle <= 10 && lookAngle >= -10) {
							temp_attackstate = true;
							// Attack the Target
							if (nextfireTime < UnityEngine.Time.time) {
								// Range(0, 100) on ints gives 0 to 99, so a sound plays on 76 to
								// 99, about one shot in four.
								if (sound != null && sound.Length > 0 && UnityEngine.Random.Range(0, 100) > 75) {
									this.audio.PlayOneShot(sound[UnityEngine.Random.Range(0, sound.Length)]);
								}
								if (attackEffect) {
									attackEffect.SetActive(true);
								}
								// With firerate 1.5, a shot at t = 10 blocks further shots until
								// after t = 11.5.
								nextfireTime = UnityEngine.Time.time + firerate;
								if (attackTargethealth) {
									((health)attackTarget.GetComponent(typeof(health))).hitpoints = ((health)attackTarget.GetComponent(typeof(health))).hitpoints - damage;
								}
							}
						} else {
							// Outside the facing window the unit turns toward the target over the
							// next frames and does not fire.
							iTween.LookUpdate(this.gameObject, attackTarget.transform.position, 1.5f);
						}
					}
				}
			}
		}
		// Written every frame, so isattacking is true only on frames where the target is in range
		// and faced.
		attackscript.isattacking = temp_attackstate;
	}
	public virtual UnityEngine.GameObject FindClosestEnemy()
	{
		// Scans every object carrying attackTag and compares squared distances. Ties keep the
		// earlier object, and an empty scene returns null.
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
		// Sets attackPoint as a side effect that Update reads right after the call. Only a hit on
		// the target's own collider sets it to true.
		attackPoint = false;
		// If the line hits nothing, attackPoint is false and the returned point is the zero
		// vector.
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
