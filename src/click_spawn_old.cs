using UnityEngine;

[System.Serializable]
public class click_spawn_old : MonoBehaviour {
	// spawns the selected troop when clicked on a plane
	
	public GUIStyle structureGUIstyle;
	
	public Texture2D selector;
	public Texture2D buttonEmpty;
	public Texture2D clicktodeployTexture ; 
	public Texture2D clickandDragTexture ;
	public int selected_prefab = 0;
	public bool herodeployed = false;
	public bool herodselected = false;
	public bool[] drag_deploy;
	
	public bool drag_started = false;
	public int drag_count= 0;
	public Vector3 dragLastPostition;
	
	public Transform heromovetarget;
	
	public bool troopsdeployed = false;
	
	public bool zooming = false;
	
	public camera_drag_scroll cam_drag;

	void Start () {
		cam_drag = (camera_drag_scroll)GameObject.Find("Main Camera").GetComponent(typeof(camera_drag_scroll));
	}
	
	void Update () {
	
		RaycastHit hit = new RaycastHit();
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// A release, or a drag_count above 10, ends a drag deploy.
		if ( Input.GetMouseButtonUp(0) || drag_count > 10) // makes sure that when we start to drag
			drag_started = false;
		
		if (drag_started && Physics.Raycast (ray, out hit)) // spawns prefabs for every distance dragged
			if (Vector3.Distance(dragLastPostition, hit.point) > 5){ // so we don't get flooded with prefabs
				drag_count += 1;
				dragLastPostition = hit.point;
				print ("drag Deloy");
				
			}
		
		// Multi-touch or a large single-finger move marks the gesture as zooming, so it is not
		// treated as a tap.
		if (Input.touchCount > 1) 
			zooming = true;
			
		Vector2 touchDeltaPosition;
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				touchDeltaPosition=Input.GetTouch (0).deltaPosition;
				if (touchDeltaPosition.magnitude > 15)
					zooming = true;	
			} 
		}
		
		if (drag_started)
			cam_drag.dragable = false;
		else
			cam_drag.dragable = true;
		
		// always do this
		if (GUIUtility.hotControl != 0)
			zooming = true;
		
		Transform troop = null;
		// A press handler whose body is empty.
		if(Input.GetMouseButtonDown(0) && GUIUtility.hotControl == 0 && Input.touchCount < 2 && !zooming && Physics.Raycast (ray, out hit)) // only spawn if we are not zooming
		{
			 // nothing yet...
		}		
		// drag_deploy must have an entry at selected_prefab, since it is indexed even when
		// herodselected is true.
		if(Input.GetMouseButtonUp(0) && GUIUtility.hotControl == 0 && Input.touchCount < 2 && !zooming && Physics.Raycast (ray, out hit)) // only spawn if we are not zooming
		{
			if (herodselected || drag_deploy[selected_prefab]) { // if we are spawning an unit or a drag deployable
				if (herodselected) {
					// The first tap deploys the hero. Later taps set its move target to the tapped
					// point.
					if (!herodeployed) {
						if (audio!=null)
							audio.Play();
						herodeployed = true;
						troopsdeployed = true;
					} else {
						heromovetarget.position = hit.point;
						if (audio!=null)
							audio.Play();
						
					}
				} 
			} 
		}
		
		// always reset
		if(Input.GetMouseButtonUp(0))
			zooming = false;
	}
}
