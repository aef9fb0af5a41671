/*
 * Scrolls the object vertically by one-finger drag, clamped between limitMin and limitMax, and
 * shows the drag values in a label.
 */
using UnityEngine;

[System.Serializable]
public partial class scroll_page : MonoBehaviour {






public Vector3 startV3;
public float pos_y;
public float touch_y;
public float moveadjust;
public float limitMax;
public float limitMin;

    public  scroll_page () {
        moveadjust = 20f;
        limitMax = 100;
    }
    
     public virtual void Start () {
        startV3 = transform.position;
    }
    
     public virtual void Update () {
        if (Input.touchCount > 0) {
            Vector2 posChange = Input.GetTouch(0).deltaPosition;
            // Drag is scaled down by 20, so a 200-pixel upward drag adds 10 units.
            touch_y = touch_y + (posChange.y / 20);
            pos_y = startV3.y + touch_y;
            
            // Clamping limits the position but not touch_y, so any drag past a limit must be
            // undone before movement resumes.
            if (!(pos_y >= limitMin)) {
                pos_y = limitMin;
            }
            
            if (!(pos_y <= limitMax)) {
                pos_y = limitMax;
            }
            
            // When the touch ends, the clamped position becomes the new base and touch_y is
            // cleared after the move, so the next drag starts from there.
            if (Input.GetTouch(0).phase == TouchPhase.Ended) {
                startV3.y = pos_y;
            }
            
            transform.position = new Vector3(startV3.x, pos_y, startV3.z);
            if (Input.GetTouch(0).phase == TouchPhase.Ended) {
                touch_y = 0;
            }
        }
    }
    
     public virtual void OnGUI () {
        GUI.Label(new Rect(10, 10, (Screen.width - 20), 50), new GUIContent(" touch:" + touch_y + " posx: " + pos_y));
    }
}
