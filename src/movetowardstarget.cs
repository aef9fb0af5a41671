/*
 * Eases the object toward target each frame, flips the OTSprite horizontally to face it and turns
 * the z rotation toward the direction of travel.
 */
using UnityEngine;

[System.Serializable]
public partial class movetowardstarget : MonoBehaviour {

public Transform target;

public float moverate;

public float orangutanrotatespeed;

OTSprite sprite;

    public  movetowardstarget () {
        moverate = 2;
    }
	
	public virtual void Start () {
		sprite = (OTSprite)GetComponent(typeof(OTSprite));
	}
	
     public virtual void Update () {
		if (target != null) {
        Vector3 distancev3 = target.position - transform.position;
	    // Covers a fixed fraction of the remaining gap per frame: moverate 2 at deltaTime 0.02
	    // closes 4% of it, so the object slows as it nears.
	    transform.position = transform.position + (distancev3 * Time.deltaTime) * moverate;
		
		float targetRotate = transform.localEulerAngles.z;
		
		if (distancev3.x > 0) {
			sprite.scale = new Vector2(-1,1);
			targetRotate = Mathf.Rad2Deg * (Mathf.Atan2(distancev3.y, distancev3.x));
			print(targetRotate);
		} 
		else {
			sprite.scale = new Vector2(1, 1);
			// Facing left, the sprite is unflipped, so 180 degrees is added to keep it pointing
			// along the travel line.
			targetRotate = ((Mathf.Rad2Deg * (Mathf.Atan2(distancev3.y, distancev3.x)))+180);
		}
		
		//lerp rotation to target
		float currentRotate = Mathf.LerpAngle(transform.localEulerAngles.z, targetRotate, orangutanrotatespeed * Time.smoothDeltaTime);
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, currentRotate);
	}
	
	}
}
