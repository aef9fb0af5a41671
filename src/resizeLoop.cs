/*
 * Keeps the object pulsing. Each Update looks for an iTween component and, if none is present,
 * starts an endless ping-pong scale to scaleby times the current size over time seconds.
 */
using UnityEngine;

[System.Serializable]
public partial class resizeLoop : MonoBehaviour {


public float time;

public float scaleby;

public iTween tween;




    public  resizeLoop () {
        time = 4f;
        scaleby = 1.2f;
    }
    
    public virtual void StartTween () {
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(transform.localScale.x * scaleby, transform.localScale.y * scaleby, transform.localScale.z * scaleby), "time", time, "easetype", "easeInOutSine", "islocal", true, "looptype", "pingPong"));
    }
    
     public virtual void Update () {
		tween = (iTween)GetComponent(typeof(iTween));
		
		if (tween == null) {
			StartTween();
		}
    }
}
