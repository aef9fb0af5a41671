using UnityEngine;

[System.Serializable]
public class click_controler : MonoBehaviour {

	// deals with selecting game_objects
	
	public bool go_clicked = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		
		// hotControl 0 means no IMGUI control owns the mouse, so clicks on GUI buttons do not
		// change the selection.
		if(Input.GetMouseButtonDown(0) && GUIUtility.hotControl == 0) 
		{
			
		  	// A click that hits nothing within 1000 units leaves go_clicked unchanged, so the
		  	// selection persists.
		  	if(Physics.Raycast(ray, out hit, 1000f)) 
		   	{
		     	if (hit.transform.gameObject == gameObject) {
		     		go_clicked = true;
		     		if (audio!=null)
		     			audio.Play();
		     	} else {
		     		go_clicked = false;
		     	}
		    }
		}	
	}
}
