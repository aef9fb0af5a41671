/*
 * Starts an endless up-and-down bob of 1.5 units after a random wait of 0 to 2 seconds, so several
 * objects fall out of step.
 */
using UnityEngine;

[System.Serializable]
public partial class wobble : MonoBehaviour {

public float delay;
public bool delaystart;




    public  wobble () {
        delaystart = true;
    }
    
	public virtual void Start () {
		delay = Time.time + Random.Range (0.0f,2.0f);
	}
	
    
     public virtual void Update () {
        if (!(Time.time <= delay) && delaystart) {
            begintween();
        }
    }
    
     public virtual void begintween () {
        iTween.MoveBy(gameObject, iTween.Hash("amount", new Vector3(0, 1.5f, 0), "time", 0.5f, "easetype", "easeInOutSine", "looptype", "pingPong"));
        // Cleared so the tween starts only once.
        delaystart = false;
    }
}
