/*
 * On collision, spawns the explosion prefab, if set, at the first contact point with its up axis
 * along the surface normal, then destroys the bullet.
 */
using UnityEngine;

public class bullet_explode_collision : MonoBehaviour {
	public Transform explosionPrefab;
	
	public virtual void OnCollisionEnter (Collision collision){
		if (explosionPrefab) {
			ContactPoint contact = collision.contacts[0];
			Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
			Vector3 position = contact.point;
			Instantiate (explosionPrefab, position, rotation);
		}
		
		Destroy(this.gameObject);
	}
	
	public virtual void Main() {}
}
