/*
 * On click, flips the pager to a fixed page, or to the current page plus pageDiff when pageDiff is
 * nonzero, and ignores targets that are out of range.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonPage : MonoBehaviour {
	public OT_button button;
	public swipe_page swipe_p;
	public int page;
	public int pageDiff;
	
	public void Start(){
		 button = (OT_button)GetComponent("OT_button");
		
	}
	
	
	public void Update(){
		if(button.clicked){
			if(pageDiff!=0) page = swipe_p.page+pageDiff;
			if(page>=0 && page<=swipe_p.pages)swipe_p.fliptopage(page);
			
		}
	}
}
