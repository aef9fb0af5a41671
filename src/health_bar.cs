/*
 * Scales a bar to the health of the health component found among its parent's children and points
 * match_position at it.
 */
using UnityEngine;

[System.Serializable]
public class health_bar : MonoBehaviour {
	
	public GameObject e;
	public health health_script; // hitpoints and stuff
	public GameObject health_bar_frame;
	
	void Start () {
		health_script = (health)transform.parent.GetComponentInChildren(typeof(health));
		((match_position)GetComponent(typeof(match_position))).target = health_script.transform;
	}
	
	void Update () { // switch to work for parents
		if (health_script && e) {
		// The bar appears once hitpoints drop below the cap, or always for objects tagged
		// defender, and nothing here hides it again.
		if ( health_script.hitpoints_cap > health_script.hitpoints || health_script.transform.tag == "defender")  {
				e.SetActive(true);
				health_bar_frame.SetActive(true);
				// 250 of 1000 gives 0.25. The cast keeps integer division from rounding this to 0.
				float scale = (float)health_script.hitpoints / health_script.hitpoints_cap;
				e.transform.localScale = new Vector3(scale, (e.transform.localScale).y  ,(e.transform.localScale).z );
			} 
		}
	}
}
