using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class detected_enemies : MonoBehaviour {
	
	public static int defender;
	public static int hostile;
	public static int d;
	public static GameObject[] DetectedEnemies = new GameObject[0];
	
	public float range = 50;
	
	void Update () {
		GameObject[] defenders = GameObject.FindGameObjectsWithTag("defender");
		GameObject[] hostiles = GameObject.FindGameObjectsWithTag("hostile");
		defender = defenders.Length;
		// A stealth troop is the player's too, though no defender detects it.
		hostile = hostiles.Length + GameObject.FindGameObjectsWithTag("stealth").Length;
		
		// A hostile is detected when it comes within range of any defender.
		List<GameObject> found = new List<GameObject>();
		foreach (GameObject h in hostiles) {
			foreach (GameObject def in defenders) {
				if (Vector3.Distance(h.transform.position, def.transform.position) <= range) {
					found.Add(h);
					break;
				}
			}
		}
		DetectedEnemies = found.ToArray();
		d = DetectedEnemies.Length;
	}
}
