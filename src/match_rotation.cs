/*
 * Each frame, copies the target's rotation onto this object; target must be assigned.
 */
using UnityEngine;

public class match_rotation : MonoBehaviour {
	public Transform target;
	
	public virtual void  Start (){

	}

	public virtual void  Update (){
		transform.rotation = target.rotation;
	}
	
	public virtual void Main() {}
}
