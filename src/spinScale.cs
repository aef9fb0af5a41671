/*
 * On each enable, stops running tweens, then spins the object 300 degrees about z over 5 seconds
 * while it springs up from zero scale over time seconds.
 */
using UnityEngine;

[System.Serializable]
public partial class spinScale : MonoBehaviour {

public float time;

private float timeout;



    public  spinScale () {
        time = 0.5f;
    }
    
     public virtual void OnEnable () {
        Effect();
    }
    
     public virtual void Effect () {
        iTween.Stop(gameObject);
        iTween.RotateAdd(gameObject, new Vector3(0, 0, 300), 5f);
        iTween.ScaleFrom(gameObject, iTween.Hash("scale", new Vector3(0, 0, 0), "time", time, "easetype", "spring"));
    }
}
