/*
 * Moves this object by a fraction of the camera's x and z movement each frame, leaving y
 * unchanged.
 */
using UnityEngine;

[System.Serializable]
public class Parallax_scroller : MonoBehaviour {
    public float paralax_ratio = 0.5f;
    public Transform camera_transform;
    private float cam_x;
    private float cam_z;
    
    public void Start(){
 
        // Falls back to the main camera when none is assigned.
        if(camera_transform == null)
          camera_transform = Camera.main.transform;
 
        cam_x = camera_transform.position.x;
        cam_z = camera_transform.position.z;
    }
 
    public void Update(){
 
        // Example: with a ratio of 0.5, a camera that moves 2 units right moves this object 1
        // unit.
        float x = (camera_transform.position.x - cam_x) * paralax_ratio;
        float z = (camera_transform.position.z - cam_z) * paralax_ratio;
 
        transform.position = new Vector3(transform.position.x + x, transform.position.y, transform.position.z + z);
 
        // Storing the camera position after the move means each frame uses only that frame's
        // camera change.
        cam_x = camera_transform.position.x;
        cam_z = camera_transform.position.z;
    }
}
