/*
 * Slides the object in along z whenever it is enabled. OnEnable resets a frame counter, and the
 * tween runs once the counter reaches 1, which is the second Update after enabling.
 */
using UnityEngine;

[System.Serializable]
public partial class moveToPositionHorizontal : MonoBehaviour {

public float delay;
public float speed;
	public float from;
public int delaystart;

public Vector3 orignalposition;

    public  moveToPositionHorizontal () {
        // speed is used as the tween's duration in seconds.
        speed = 0.2f;
        from = -50;
    }
    
	public virtual void Start () {
		orignalposition = transform.position;
	}
	

     public virtual void OnEnable () {
        delaystart = 0;
    }
    
     public virtual void Update () {
        if (delaystart == 1) {
            // The offset is applied along z, from the position recorded in Start.
            iTween.MoveFrom(gameObject, iTween.Hash("position", new Vector3(orignalposition.x, orignalposition.y, (orignalposition.z - from)), "time", speed, "delay", delay, "easetype", "easeOutElastic", "islocal", true));
        }
        
        // The counter keeps rising afterwards, so the tween fires only once per enable.
        delaystart = delaystart + 1;
    }
}
