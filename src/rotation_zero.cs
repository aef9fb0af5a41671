using UnityEngine;

[System.Serializable]
public class rotation_zero : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Sets a fixed world rotation of 90 degrees around X, facing straight down, whatever the
		// parent's rotation.
		transform.rotation =  Quaternion.Euler(90,0,0);
	}
}
