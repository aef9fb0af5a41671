/*
 * Each frame, clamps the object's world x and z into x_min to x_max and z_min to z_max, leaving y
 * alone.
 */
using UnityEngine;

[System.Serializable]
public class translateLimits : MonoBehaviour {

	public float z_min;
	public float z_max;
	public float x_min;
	public float x_max;
	
	void Update () {
		// If a min is set above its max, the max test runs second and wins.
		if (transform.position.z < z_min) 
			transform.position = new Vector3 (transform.position.x,transform.position.y, z_min);
		if (transform.position.z > z_max) 
			transform.position = new Vector3 (transform.position.x,transform.position.y, z_max);
		
		if (transform.position.x < x_min) 
			transform.position = new Vector3 (x_min,transform.position.y,transform.position.z);
		if (transform.position.x > x_max) 
			transform.position = new Vector3 (x_max,transform.position.y,transform.position.z);
	}
}
