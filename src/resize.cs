/*
 * Grows the object once at start to scaleby times its local scale, linearly over time seconds, so
 * the defaults take 1 to 1.2 over 4 seconds.
 */
using UnityEngine;

[System.Serializable]
public partial class resize : MonoBehaviour {

	public float time;

public float scaleby;

	public resize() {
		time = 4.0f;
		scaleby = 1.2f;
	}

    public  virtual void Start () {
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3(transform.localScale.x*scaleby,transform.localScale.y*scaleby,transform.localScale.z*scaleby), "time", time, "easetype", "linear", "islocal",true));
	}

}
