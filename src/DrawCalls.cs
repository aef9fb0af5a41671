using UnityEngine;


[System.Serializable]
public class DrawCalls : MonoBehaviour {
	
	public int drawcalls;
	public GameObject[] allObjects;
	/// <summary>
	/// The time at which the object list is next refreshed. After that it refreshes every 5
	/// seconds.
	/// </summary>
	public float update = 5;
	
	// Use this for initialization
	void Start () {
	 
		allObjects = (GameObject[])FindObjectsOfType(typeof(GameObject));
	} 
	 
	// Update is called once per frame
	void Update () {
	 
		if (Time.time > update) {
				update = Time.time + 5;
				allObjects = (GameObject[])FindObjectsOfType(typeof(GameObject)); // performance costy
		}
		drawcalls = 0;
		 
		// Counts visible renderers, not actual draw calls. Objects created since the last refresh
		// are missed, and objects destroyed since then are skipped.
		foreach(GameObject go in allObjects)  
		{
			Renderer r = go ? (Renderer)go.GetComponent(typeof(Renderer)) : null;
			if(r && r.isVisible){
				drawcalls+=1;
			}
		}
	}
	 
	void OnGUI () {
		GUI.Label(new Rect(10, 75, 128, 25), "" + drawcalls);
	}
}
