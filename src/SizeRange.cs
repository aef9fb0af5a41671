/*
 * At start, gives the object one random scale between min and max on x and z, with y set to 1.
 */
using UnityEngine;

[System.Serializable]
public class SizeRange : MonoBehaviour {
	
	public float min  = 1;
	public float max  = 1;
	
	void Start () {
		float randomsize = Random.Range(min,max);
		transform.localScale = new Vector3(randomsize ,1, randomsize );
		      
	}
}
