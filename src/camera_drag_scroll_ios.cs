/*
 * On iPhone, pans the camera against the first touch's per-frame movement, scaled by speed, while
 * dragable is set.
 */
using UnityEngine;

[System.Serializable]
public class camera_drag_scroll_ios : MonoBehaviour {

	public float speed = 0.1f;
	public bool dragable = true;
	
	void Update () {
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			if (Input.touchCount > 0) {
				if( Input.GetTouch(0).phase == TouchPhase.Moved && dragable ) {
					Vector2 touchDelta = Input.GetTouch(0).deltaPosition;
					// Moves of 7 pixels or less in one frame are ignored.
					if ( touchDelta.magnitude > 7  ) // thresould for if it is dragging
			       transform.Translate(-touchDelta.x * speed,-touchDelta.y * speed,0);
			    }
			}
		}
	
	}
}
