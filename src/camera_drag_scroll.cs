/*
 * On platforms other than iPhone, a left press outside the GUI starts a drag. While it lasts, the
 * camera moves each frame by the pointer's travel times speed, opposite to the pointer.
 */
using UnityEngine;

[System.Serializable]
public class camera_drag_scroll : MonoBehaviour {

	public float speed = 0.1f;
	public bool dragable = true;
	public click_spawn spawn_c;
	
	public bool clicked = false;
	public Vector3 clickPos;
	
	void Update () {
		if (Application.platform != RuntimePlatform.IPhonePlayer) {
			if (Input.GetMouseButtonUp(0))
				clicked = false;
			if (Input.GetMouseButtonDown(0) && !_game_variablesB.GUIclicked) {
				clickPos = Input.mousePosition;
				clicked = true;
				
			}
			if (clicked && dragable) {
				float moveX = clickPos.x - Input.mousePosition.x;
				float moveZ = clickPos.y - Input.mousePosition.y;
				
				transform.Translate(moveX*speed,moveZ*speed,0);
				clickPos = Input.mousePosition;
				// A move over 5 pixels in one frame marks click_spawn as zooming, so the release
				// will not spawn a troop.
				if ( Mathf.Abs(moveX) > 5 || Mathf.Abs(moveZ) > 5 ) { // if agreater movement then clicked
					spawn_c.zooming = true;
				}
			}	
		}
	
	}
}
