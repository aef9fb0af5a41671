/*
 * While the left button is held, whatever object the pointer ray hits is moved to the pointer's
 * point 10 units in front of the main camera.
 */
using UnityEngine;



[System.Serializable]
public class clickDrag : MonoBehaviour {

	// moves object on the plane for editing
	
	void Update () {
	
		if (Input.GetMouseButton(0))
		{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				hit.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
			}
		}

	
	}
}
