using UnityEngine;

[System.Serializable]
public class OT_buttonFullscreen : MonoBehaviour {
	public OT_button button;
	public int width=800;
	public int height =550;
	
	public void Start(){
		 button = (OT_button)GetComponent("OT_button");
		// Records the current screen size when the scene starts.
		width = Screen.width;
		height = Screen.height;
		
	}
	
	public void Update(){
		// A click toggles full screen at the size recorded in Start.
		if(button.clicked){
			Screen.SetResolution(width, height, !Screen.fullScreen);
		}
	}
}
