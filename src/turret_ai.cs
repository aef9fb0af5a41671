/*
 * A fixed turret that picks the nearest entry from the shared detected_enemies list. It turns
 * toward that target and, within attackrange and 10 degrees of facing, damages it every firerate
 * seconds. attackEffect serves as both the visible beam and the lock: a new target is chosen only
 * while the beam is hidden.
 */
using System;
[System.Serializable]
public class turret_ai : UnityEngine.MonoBehaviour
{
	public string attackTag = "hostile";
	public  float attackrange = 50f;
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
		// The turret keeps its target while attackEffect is shown. attackEffect must be assigned,
		// since it is read here without a check.
		if (!attackEffect.active) {
			attackTarget = FindClosestEnemy();
		}
		if (attackTarget) {
			attackTargethealth = (health)attackTarget.GetComponent(typeof(health));
		}
		if (attackTarget) {
			float distance_attackTarget = UnityEngine.Vector3.Distance(attackTarget.transform.position, this.transform.position);
			if (distance_attackTarget <= attackrange) {
				// Face the Target
				UnityEngine.Vector3 direction = attackTarget.transform.position - this.transform.position;
				float lookAngle = UnityEngine.Mathf.DeltaAngle(this.transform.rotation.eulerAngles.y, UnityEngine.Quaternion.LookRotation(direction).eulerAngles.y);
				// Turning starts before the facing test, so the turret keeps tracking even while
				// firing.
				iTween.LookUpdate(this.gameObject, attackTarget.transform.position, 2.5f);
				if (lookAngle <= 10 && lookAngle >= -10) {
					// Graphical Attack Helper
					if (attackEffect.active) {
						UnityEngine.Vector3 tempvector = attackEffect.transform.localScale;
						// The beam length follows the distance: a target 30 units away gives a z
						// scale of 10.
						tempvector.z = distance_attackTarget / 3;
						attackEffect.transform.localScale = tempvector;
					}
					// Attack the Target
					if (nextfireTime < UnityEngine.Time.time) {
						if (attackEffect != null) {
							attackEffect.SetActive(true);
							// The timer advances only when a shot actually fires, so misaligned
							// frames do not consume the cooldown.
							nextfireTime = UnityEngine.Time.time + firerate;
							if (attackTargethealth) {
								((health)attackTarget.GetComponent(typeof(health))).hitpoints = ((health)attackTarget.GetComponent(typeof(health))).hitpoints - damage;
							}
						}
					}
				}
			}
		}
		if (!attackTarget) {
			// Hiding the effect when no target is left also reopens retargeting on the next frame.
			attackEffect.SetActive(false);
		}
	}
	// Get Near Target Value
	public virtual UnityEngine.GameObject FindClosestEnemy()
	{
		UnityEngine.GameObject[] temp_detectd_enemies = detected_enemies.DetectedEnemies;
		UnityEngine.GameObject closest = null;
		float distance = float.PositiveInfinity;
		UnityEngine.Vector3 position = this.transform.position;
		// Only the first detected_enemies.d entries are scanned, and null slots are skipped.
		for (int i = 0; i < detected_enemies.d; i++) {
			if (temp_detectd_enemies[i]) {
				UnityEngine.Vector3 diff = (temp_detectd_enemies[i].transform.position - position);
				float curDistance = diff.sqrMagnitude;
				if (curDistance < distance) {
					closest = temp_detectd_enemies[i];
					distance = curDistance;
				}
			}
		}
		return closest;
	}
	public virtual void  Main()
	{
	}
}
