/*
 * Plays a spin and grow-in when enabled, then stops its tweens and deactivates the object 1.2
 * seconds later.
 */
using UnityEngine;

[System.Serializable]
public partial class spinScaleDeactivate : MonoBehaviour {

public float timeout;

    public  spinScaleDeactivate () {}
    
     public virtual void OnEnable () {
        timeout = Time.time + 1.2f;
        Effect();
    }
    
     public virtual void Update () {
        if (!(Time.time <= timeout)) {
            iTween.Stop(gameObject);
            gameObject.SetActive(false);
        }
    }
    
     public virtual void Effect () {
		iTween.RotateBy(gameObject, new Vector3(0, 0, 1), 10f);
        // The scale-in ends at 0.9 seconds, before deactivation, while the 10-second spin is cut
        // off.
        iTween.ScaleFrom(gameObject, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.9f, "easetype", "linear"));
    }
}
