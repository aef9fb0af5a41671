/*
 * Each frame, moves this object to the target's position plus a fixed offset; without a target it
 * stays put.
 */
using UnityEngine;

public class match_position : MonoBehaviour {
	public Transform target;
	public float offset_x;
	public float offset_y;
	public float offset_z;
	
	
	public virtual void  Update (){
		
		if(target) {
			transform.position = target.position + new Vector3(offset_x,offset_y,offset_z);
		}
		
	}
	
	public virtual void Main() {}
}
