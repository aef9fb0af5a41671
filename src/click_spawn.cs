using UnityEngine;
using System;

[System.Serializable]
public class click_spawn : MonoBehaviour {
	// spawns the selected troop when clicked on a plane
	
	public Transform[] Prefabs;
	public string[] IconsRef;
	public string Selected_Ref;
	public Transform SpawnPlane;
	public bool zooming;
	public camera_drag_scroll cam_drag;
	public int drag_count;
	public bool drag_started;
	public Vector3 dragLastPostition;
	public Transform touchEffect;

	void Start () {
		// This needs a GameObject named "Main Camera" that carries camera_drag_scroll.
		cam_drag = (camera_drag_scroll)GameObject.Find("Main Camera").GetComponent(typeof(camera_drag_scroll));
	}
	
	void Update () {
	
		
		
		RaycastHit hit = new RaycastHit();
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// A troop drag ends on release or once drag_count passes 10.
		if ( Input.GetMouseButtonUp(0) || drag_count > 10) // makes sure that when we start to drag
			drag_started = false;
		
		if (drag_started && Physics.Raycast (ray, out hit)) // spawns prefabs for every distance dragged
			if (Vector3.Distance(dragLastPostition, hit.point) > 5){ // so we don't get flooded with prefabs
				drag_count += 1;
				dragLastPostition = hit.point;
				
			}
		
		// A second finger counts as a pinch, and it blocks spawning until the next release.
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
		
		Transform newTroop = null;
		
		// The spawn happens on release, after the drag and GUI checks above have had a chance to
		// set zooming.
		if(Input.GetMouseButtonUp(0) && Input.touchCount < 2 && !_game_variablesB.GUIclicked && _game_variablesB.battlerunning && !zooming && Physics.Raycast (ray, out hit)) // only spawn if we are not zooming
		{
			
			// make sure thw player has troop ammount -1 because we spawn
			// tutorial check... when spawn
			_game_variablesB.tutorialCompleteStep( 2 );
			
			// Inventory values are stored as strings and parsed here. A missing key or a
			// non-numeric value throws.
			int amount = int.Parse("" + _game_variablesB.inventory_amount[Selected_Ref]);
			if ( amount > 0){ // its left over to deadth, mabey changes later on...
				int prefabLocId = 0;
				// If Selected_Ref is not in IconsRef, prefabLocId ends at IconsRef.Length. Prefabs
				// must line up index by index with IconsRef.
				for (int i = 0; i < IconsRef.Length; i+=1) {
					if (Selected_Ref == IconsRef[i])
						break;
					prefabLocId+=1;
				}
				
				
				// The troop is placed at the hit point's x and z, with y forced to 0.
				newTroop =  (Transform)Instantiate(Prefabs[prefabLocId], new Vector3(hit.point.x, 0, hit.point.z), transform.rotation);
				Instantiate(touchEffect,new Vector3(hit.point.x,0, hit.point.z), transform.rotation);
				new OTSound("click");
				
				// upgrade stuff
				int lvl = int.Parse("" + _game_variablesB.inventory_level[Selected_Ref]);
				
				if( newTroop.GetComponentInChildren(typeof (soldier_lvl)) )
					 ((soldier_lvl)newTroop.GetComponentInChildren(typeof (soldier_lvl))).lvl = lvl;
				
				if( newTroop.GetComponentInChildren(typeof (item_lvl)) )
					 ((item_lvl)newTroop.GetComponentInChildren(typeof (item_lvl))).lvl = lvl;
				
				// Written back as a string, consistent with how the value is parsed above.
				_game_variablesB.inventory_amount[Selected_Ref] = "" +  (amount-1);
				
				
			}
		}
		
		// always reset
		if(Input.GetMouseButtonUp(0))
			zooming = false;
	}
}
