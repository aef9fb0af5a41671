/*
 * A combat unit with the same approach, line-of-sight and facing logic as the other soldier
 * scripts. It adds a counter, ambush, that changes each successive damaging shot. The second shot
 * deals bonus damage. The fourth shot, while the unit is tagged stealth, sets a building on fire
 * and disables its garrison spawner. From the fifth shot on, a non-defender unit is retagged
 * hostile. Start reads lvl from soldier_lvl when present.
 */
using System;
[System.Serializable]
public class soldier_ai_infiltratorr : UnityEngine.MonoBehaviour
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
	public  int ambush;
	public  int ambush_damage = 200;
	public UnityEngine.Transform fire_prefab;
	public  bool setonfire;
	public isAttacking attackscript;
	public  int lvl = 1;
	public virtual void  Start()
	{
		attackscript = (isAttacking)(this.GetComponent(typeof(isAttacking)));
		// lvl copies the soldier_lvl level when that component exists; otherwise it stays 1.
		if (this.GetComponent(typeof(soldier_lvl))) {
			lvl = ((soldier_lvl)(this.GetComponent(typeof(soldier_lvl)))).lvl;
		}
	}
	public virtual void  Update()
	{
		// Only the defender tag forces attackTag to hostile; any other tag keeps the value set on
		// the component.
		if (this.transform.tag == "defender") {
			attackTag = "hostile";
		}
		bool temp_attackstate = false;
		attackTarget = FindClosestEnemy();
		if (attackTarget) {
			attackTargethealth = (health)attackTarget.GetComponent(typeof(health));
		} else {
			movetarget.position = this.transform.position;
		}
		if (attackTarget) {
			// raycastTarget sets attackPoint, which the next line reads.
			attackPoint_V3 = raycastTarget();
			if (!attackPoint) {
				movetarget.position = attackTarget.transform.position;
			} else {
				float distance_attackPoint = UnityEngine.Vector3.Distance(attackPoint_V3, this.transform.position);
				if (distance_attackPoint > attackrange) {
					movetarget.position = attackPoint_V3;
				} else {
					movetarget.position = this.transform.position;
					// Face the Target
					UnityEngine.Vector3 direction = attackTarget.transform.position - this.transform.position;
					float lookAngle = UnityEngine.Mathf.DeltaAngle(this.transform.rotation.eulerAngles.y, UnityEngine.Quaternion.LookRotation(direction).eulerAngles.y);
					if (lookAngle <= 10 && lookAngle >= -10) {
						temp_attackstate = true;
						// Attack the Target
						if (nextfireTime < UnityEngine.Time.time) {
							// This is checked before the counter moves. Once ambush reaches 4,
							// which is from the fifth damaging shot on, the unit is retagged
							// hostile unless it is a defender.
							if (ambush > 3 && gameObject.tag != "defender") {
								gameObject.tag = "hostile";
							}
							if (sound != null && sound.Length > 0 && UnityEngine.Random.Range(0, 100) > 75) {
								this.audio.PlayOneShot(sound[UnityEngine.Random.Range(0, sound.Length)]);
							}
							if (attackEffect) {
								attackEffect.SetActive(true);
							}
							nextfireTime = UnityEngine.Time.time + firerate;
							if (attackTargethealth) {
								((health)attackTarget.GetComponent(typeof(health))).hitpoints = ((health)attackTarget.GetComponent(typeof(health))).hitpoints - damage;
								// ambush counts the damaging shots already made, so the second
								// shot adds ambush_damage * damage on top. With the defaults that
								// is 200 * 20 = 4000 extra.
								if (ambush == 1) {
									((health)attackTarget.GetComponent(typeof(health))).hitpoints = ((health)attackTarget.GetComponent(typeof(health))).hitpoints - ambush_damage * damage;
								}
								// On the fourth damaging shot, made while tagged stealth, the fire
								// is set. setonfire keeps this from ever happening twice.
								if (gameObject.tag == "stealth" && ambush == 3 && !setonfire) {
									setonfire = true;
									// Fire spawns only on targets with a building component. It is
									// parented to the target so it follows it.
									if (attackTarget.GetComponent(typeof(building))) {
										UnityEngine.Transform temp_fire = (UnityEngine.Transform)UnityEngine.Object.Instantiate(fire_prefab, attackTarget.transform.position, attackTarget.transform.rotation);
										temp_fire.parent = attackTarget.transform;
									}
									OnDetect_spawn garison = (OnDetect_spawn)attackTarget.GetComponent(typeof(OnDetect_spawn));
									// Disabling the target's OnDetect_spawn stops its Update, so
									// it spawns no more defenders.
									if (garison) {
										garison.enabled = false;
										LevelGenerator temp_enemy = (LevelGenerator)UnityEngine.GameObject.Find("_LevelGenerator").GetComponent(typeof(LevelGenerator));
									}
								}
								// ambush rises only when the target has a health component, so
								// shots at targets without one do not advance the sequence.
								ambush = ambush + 1;
							}
						}
					} else {
						iTween.LookUpdate(this.gameObject, attackTarget.transform.position, 1.5f);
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
