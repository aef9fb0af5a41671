/*
 * Makes one star per soldier_lvl level in a row centred on the object and parents each star to it.
 */
using UnityEngine;

[System.Serializable]
public class lvl_stars : MonoBehaviour {
	
	public Transform star_prefab;
	public float spacing = 0.3f;
	
	void Start () {
		((match_position)GetComponent(typeof(match_position))).target = ((health)transform.parent.GetComponentInChildren(typeof(health))).transform;
		// Without a soldier_lvl, lvl stays 0 and no stars are made.
		int lvl = 0;
		if ( transform.parent.GetComponentInChildren(typeof(soldier_lvl)) )
			lvl = ((soldier_lvl)transform.parent.GetComponentInChildren(typeof (soldier_lvl))).lvl +1;
		Transform newstar;
		for ( int i = 1; i < lvl ; i+=1) {
			 // For soldier level 2, lvl is 3 and spacing 0.3 puts the stars at x offsets -0.3 and
			 // 0.3.
			 newstar = (Transform)Instantiate(star_prefab, transform.position + new Vector3(-lvl*spacing + (i*spacing*2),0,0) , transform.rotation);
			 newstar.parent = transform;
		}
	}
}
