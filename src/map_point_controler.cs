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
		// Every point starts inactive until Update finds a captured point in range.
		btn_captured.SetActive(false);
		btn_active.SetActive(false);
		btn_inactive.SetActive(true);
	}

	public virtual void Update()
	{
		if (gameObject.tag != "pointCaptured")
		{
			// Points are marked captured by their tag.
			GameObject[] array = GameObject.FindGameObjectsWithTag("pointCaptured");
			// Written again by each uncaptured point, each frame.
			_game_variablesB.pointsCaptured = array.Length;
			// With no captured points, this large distance keeps the point inactive.
			float num = 1E+07f;
			int i = 0;
			GameObject[] array2 = array;
			for (int num2 = array2.Length; i < num2; i++)
			{
				float num3 = Vector3.Distance(transform.position, array2[i].transform.position);
				if (!(num <= num3))
				{
					GameObject gameObject = array2[i];
					num = num3;
					nearest_point = gameObject;
				}
			}
			// Near a captured point the point becomes attackable.
			if (!(num >= range))
			{
				if (!btn_captured.active)
				{
					btn_captured.SetActive(false);
					btn_active.SetActive(true);
					btn_inactive.SetActive(false);
				}
				// Spawns at most once per spawnRate seconds.
				if (!(nextSpawn >= Time.time))
				{
					Transform transform = (Transform)UnityEngine.Object.Instantiate(spawn, nearest_point.transform.position, Quaternion.identity);
					transform.parent = base.transform;
					((movetowardstargetAndDie)transform.GetComponent(typeof(movetowardstargetAndDie))).target = base.transform;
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
			// Captured sprite is forced on and unrotated each frame.
			OTSprite oTSprite = (OTSprite)btn_captured.GetComponent("OTSprite");
			OTSprite oTSprite2 = oTSprite;
			oTSprite2.enabled=true;
			btn_captured.transform.localRotation = Quaternion.identity;
			if (!btn_captured.active)
			{
				btn_captured.SetActive(true);
				btn_active.SetActive(false);
				btn_inactive.SetActive(false);
			}
		}
		// Capturing a boss or miniboss point sets its defeated flag.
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
