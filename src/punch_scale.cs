/*
 * On start, after half a second, punches the object's scale by 0.1 per axis for 1.5 seconds.
 */
using UnityEngine;

public class punch_scale : MonoBehaviour {

	public virtual void  Start (){
		iTween.PunchScale(this.gameObject, iTween.Hash (
			"amount", new Vector3(0.1f,0.1f,0.1f),
			"time",   1.5f,
			"delay",  0.5f
		));	
	}

	public virtual void  Update (){
	
	}
	
	public virtual void Main() {}
}
