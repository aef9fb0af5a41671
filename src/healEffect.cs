/*
 * Spawns spawn_prefab at random points in a square of half-width radius around the object, every
 * frequency/2 to frequency*2 seconds. It destroys itself life seconds after start.
 */
using UnityEngine;

[System.Serializable]
public class healEffect : MonoBehaviour {

	public float life = 3;
	public float spawntime;
	public Transform spawn_prefab;
	public float radius = 10;
	public float frequency = 0.5f;
	
	void Start () {
		life = life + Time.time;
	}
	
	void Update () {
	
		if (Time.time > life)
			Destroy(gameObject);
			
			
		if (Time.time > spawntime) {
				Instantiate(spawn_prefab, transform.position + new Vector3(Random.Range(-radius,radius),0,Random.Range(-radius,radius)), transform.rotation);
				
				spawntime = Time.time + Random.Range(frequency/2,frequency*2);
			
		}
	
	}
}
