/*
 * Pages the object horizontally by swipe. While a touch is down it tweens to the current page's
 * position, and when the touch ends a drag past 15 units moves one page.
 */
using UnityEngine;

[System.Serializable]
public partial class swipe_page : MonoBehaviour {





public Vector3 startV3;

public int page;
public int pages;
	public float page_size;
public float pos_x;
public float touch_x;

    public  swipe_page () {
        pages = 1;
    }
    
     /// <summary>
     /// Awake runs before OnEnable, so the start position is already saved when OnEnable restores
     /// it and returns to page 0.
     /// </summary>
     public virtual void Awake () {
        startV3 = transform.position;
    }
    
     public virtual void OnEnable () {
        transform.position = startV3;
        page = 0;
    }
    
     public virtual void Update () {
        if (Input.touchCount > 0) {
            Vector2 posChange = Input.GetTouch(0).deltaPosition;
            touch_x = touch_x + (posChange.x / 10);
            pos_x = ((startV3.x - (page * page_size)) + touch_x);
            print("touch " + posChange.x);
            
            if (Input.GetTouch(0).phase == TouchPhase.Ended) {
                // touch_x is the summed x delta divided by 10, so a 160-pixel drag gives 16.
                // Dragging right goes back a page, and dragging left goes forward.
                if (!(touch_x <= 15)) {
                    page = page - 1;
                }
                
                if (!(touch_x >= -15)) {
                    page = page + 1;
                }
                
                if (page < 0) {
                    page = 0;
                }
                
                // page stays within 0 to pages inclusive.
                if (page > pages) {
                    page = pages;
                }
                
                pos_x = (startV3.x - (page * page_size));
                touch_x = 0;
            }
            
            fliptopage(page);
        }
    }
    
     public virtual void fliptopage ( int p ) {
        page = p;
        // Page p sits p * page_size left of the start, so page_size 10 and page 2 give start.x -
        // 20.
        pos_x = startV3.x - (p * page_size);
        iTween.MoveTo(gameObject, new Vector3(pos_x, startV3.y, startV3.z), 0.8f);
    }
    
     public virtual void OnGUI () {
    }
}
