/*
 * Sets a map point's three button states from its tag and from its distance to captured points. An
 * uncaptured point within range of the nearest captured point turns active and spawns, at
 * intervals, an object there that moves toward it. Out of range, the point goes back to inactive.
 * A captured point shows its captured button, and a captured boss or miniboss point sets the
 * shared defeat flag.
 */
using System;
using UnityEngine;

[Serializable]
public class map_point_controler : MonoBehaviour
{
	public int difficultyLevel;

	public bool boss;

	public bool miniboss;

	public bool chest;

	public GameObject btn_inactive;

	public GameObject btn_active;

	public GameObject btn_captured;

	public float range = 15f;

	public GameObject nearest_point;

	public float spawnRate = 1f;

	public float nextSpawn;

	public Transform spawn;

	public virtual void Awake()
	{
		btn_captured.SetActive(false);
		btn_active.SetActive(false);
		btn_inactive.SetActive(true);
	}

	public virtual void Update()
	{
		if (gameObject.tag != "pointCaptured")
		{
			GameObject[] captured = GameObject.FindGameObjectsWithTag("pointCaptured");
			_game_variablesB.pointsCaptured = captured.Length;
			// The start value is far above any expected distance, so with no captured points it
			// stays above range and the point remains inactive.
			float nearest_distance = 1E+07f;
			for (int i = 0; i < captured.Length; i++)
			{
				float distance = Vector3.Distance(transform.position, captured[i].transform.position);
				if (!(nearest_distance <= distance))
				{
					nearest_distance = distance;
					nearest_point = captured[i];
				}
			}
			if (!(nearest_distance >= range))
			{
				if (!btn_captured.active)
				{
					btn_captured.SetActive(false);
					btn_active.SetActive(true);
					btn_inactive.SetActive(false);
				}
				// nextSpawn starts at 0, so the first spawn happens on the first frame in range;
				// with spawnRate 1, later spawns follow one second apart.
				if (!(nextSpawn >= Time.time))
				{
					Transform spawned = (Transform)UnityEngine.Object.Instantiate(spawn, nearest_point.transform.position, Quaternion.identity);
					spawned.parent = transform;
					((movetowardstargetAndDie)spawned.GetComponent(typeof(movetowardstargetAndDie))).target = transform;
					nextSpawn = spawnRate + Time.time;
				}
			}
			else if (!btn_inactive.active)
			{
				btn_captured.SetActive(false);
				btn_active.SetActive(false);
				btn_inactive.SetActive(true);
			}
		}
		else
		{
			OTSprite sprite = (OTSprite)btn_captured.GetComponent("OTSprite");
			sprite.enabled=true;
			btn_captured.transform.localRotation = Quaternion.identity;
			if (!btn_captured.active)
			{
				btn_captured.SetActive(true);
				btn_active.SetActive(false);
				btn_inactive.SetActive(false);
			}
		}
		if (boss && gameObject.tag == "pointCaptured")
		{
			_game_variablesB.bossDefeated = true;
		}
		if (miniboss && gameObject.tag == "pointCaptured")
		{
			_game_variablesB.minibossDefeated = true;
		}
	}

	public virtual void Main()
	{
	}
}
