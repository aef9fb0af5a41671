/*
 * On start, loops a scale-up from a tenth of normal size to the object's own scale, each cycle
 * lasting time seconds.
 */
using UnityEngine;

public class beakon_anim : MonoBehaviour {
	public float time = 1;

	public virtual void  Start (){
		iTween.ScaleFrom(this.gameObject, iTween.Hash (
			"scale",    new Vector3(0.1f,0.1f,0.1f),
			"time",     this.time,
			"looptype", iTween.LoopType.loop,
			"easetype", iTween.EaseType.easeInQuad
		));	
	}

	public virtual void  Update (){
	
	}
	
	public virtual void Main() {}
}
