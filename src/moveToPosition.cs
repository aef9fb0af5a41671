/*
 * Replays a drop-in each time the object is enabled. On the first Update after enabling, it snaps
 * to the position saved in Start and eases in from an offset of from along y.
 */
using UnityEngine;

[System.Serializable]
public partial class moveToPosition : MonoBehaviour {

public float delay;
public float speed;
	public float from;
public bool delaystart;
public Vector3 orignalposition;

    public  moveToPosition () {
        speed = 0.2f;
        from = -50;
    }
    
	public virtual void Start () {
		orignalposition = transform.position;
	}

     public virtual void OnEnable () {
        delaystart = true;
    }
    
     public virtual void Update () {
        if (delaystart) {
            transform.position = orignalposition;
            
            // With from = -50 the tween starts at y + 50, and delay lets several objects arrive in
            // turn.
            iTween.MoveFrom(gameObject, iTween.Hash("position", new Vector3(orignalposition.x, (orignalposition.y - from), orignalposition.z), "time", 0.5f, "delay", delay, "easetype", "easeOutElastic", "islocal", true));
            
            delaystart = false;
        }
    }
}
