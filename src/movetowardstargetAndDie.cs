/*
 * Flies the object toward target at a constant moverate units per second and destroys it once
 * within 0.5 units. With no target it stays put.
 */
using UnityEngine;

[System.Serializable]
public partial class movetowardstargetAndDie : MonoBehaviour {

public Transform target;

public float moverate;

    public  movetowardstargetAndDie () {
        moverate = 2;
    }
    
    public virtual void Start () {
    }
    
     public virtual void Update () {
	if (target != null) {
		Vector3 move_vect = target.position - transform.position;
	    move_vect = move_vect.normalized;
	    transform.position = transform.position + (move_vect * Time.deltaTime) * moverate;
		} 
		if (target != null && (Vector3.Distance(target.position, transform.position)) < 0.5f) {
			Destroy (gameObject);
		}
    }
}
