using UnityEngine;

[System.Serializable]
public class EscQuit : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// GetKey fires on every frame the key is held. Application.Quit has no effect in the
		// editor.
		if (Input.GetKey(KeyCode.Escape)){
			Application.Quit();
		}
	}
}
