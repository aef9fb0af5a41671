/*
 * On every platform but iPhone, scrolls the camera when the mouse is within Boundary pixels of a
 * screen edge, then clamps x and z to the limits. Each edge moves it speed units per second, along
 * its own axes when local is set and along world x and z otherwise.
 */
using UnityEngine;

[System.Serializable]
public class camera_edge_scroll : MonoBehaviour {

	public int Boundary = 50;
	public int speed = 5;
	public float z_min;
	public float z_max;
	public float x_min;
	public float x_max;
	public bool local= true; // moves in local or world co-ords
	
	private int theScreenWidth;
	private int theScreenHeight;
	
	void Start () {
	
	}
	
	void Update () {
	if (Application.platform != RuntimePlatform.IPhonePlayer) {
		theScreenWidth = Screen.width;
		theScreenHeight = Screen.height;
		// Each edge is tested on its own, so a corner moves the camera on both axes.
		if (Input.mousePosition.x > theScreenWidth - Boundary) {
			if (local)
				transform.position = transform.position + (transform.right * speed * Time.deltaTime ) ; 
			else
				transform.position = new Vector3 ((transform.position.x + speed * Time.deltaTime),transform.position.y, transform.position.z);
		}
			
		if (Input.mousePosition.x < 0 + Boundary)
			
			if (local)
				transform.position = transform.position - (transform.right * speed * Time.deltaTime ) ; 
			else
				transform.position = new Vector3 ((transform.position.x - speed * Time.deltaTime),transform.position.y, transform.position.z);
	
		// The top edge moves along forward, so in local mode a tilted camera also changes y, which
		// the clamps leave alone.
		if (Input.mousePosition.y > theScreenHeight - Boundary)
			
			if (local)
				transform.position = transform.position + (transform.forward * speed * Time.deltaTime ); 
			else
				transform.position = new Vector3 (transform.position.x  ,transform.position.y, (transform.position.z+ speed * Time.deltaTime));
			
		if (Input.mousePosition.y < 0 + Boundary)
		
			if (local)
				transform.position = transform.position - (transform.forward * speed * Time.deltaTime ); 
			else
				transform.position = new Vector3 (transform.position.x  ,transform.position.y, (transform.position.z- speed * Time.deltaTime));
			
		// Clamping runs after all the moves, so the camera stays inside the box even when local
		// axes point off the world axes.
		if (transform.position.z < z_min) 
			transform.position = new Vector3 (transform.position.x,transform.position.y, z_min);
		if (transform.position.z > z_max) 
			transform.position = new Vector3 (transform.position.x,transform.position.y, z_max);
		
		if (transform.position.x < x_min) 
			transform.position = new Vector3 (x_min,transform.position.y,transform.position.z);
		if (transform.position.x > x_max) 
			transform.position = new Vector3 (x_max,transform.position.y,transform.position.z);
		}
		
	}
	
	void OnGUI () {
	}
}
