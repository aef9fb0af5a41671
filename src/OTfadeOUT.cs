/*
 * Fades the OTSprite on this object from its current alpha to zero over time seconds (2 by
 * default), with iTween driving the value.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class OTfadeOUT : MonoBehaviour {

	public OTSprite sprite;
	
	public float time;
	

    public  OTfadeOUT () {
        time = 2;
    }
    
	public virtual void Start () {
		sprite = (OTSprite)this.GetComponent(typeof(OTSprite));
		
		Hashtable ht = new Hashtable();
		ht.Add("from", sprite.alpha);
		ht.Add("to", 0f);
		ht.Add("time", time);
		// iTween calls SetAlpha by this name with each tweened value, so renaming the method stops
		// the fade.
		ht.Add("onupdate", "SetAlpha");
		iTween.ValueTo(gameObject, ht);
	}
	
	public virtual void SetAlpha ( float a ) {
		sprite.alpha = a;
	}
}
