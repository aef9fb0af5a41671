using UnityEngine;

[System.Serializable]
public class OT_button : MonoBehaviour {
	public bool clicked = false;
	public float clickscale = 0.9f;
	public bool clickover = false;
	public Vector3 startScale;
	public Camera GUICAMERA;
	public bool Scale_Parent=false;
	
	
	public void Start(){
		// The scale the button eases back to on release; clickscale multiplies it on press.
		startScale = transform.localScale;
		
		if(Scale_Parent){
			startScale = transform.parent.localScale;
		}
	}

	public void OnEnable(){
		clicked=false;

	}

	public void Update (){
	
		GameObject scaler = gameObject;
		if(Scale_Parent)scaler =transform.parent.gameObject;
		
		// clicked is true for exactly one frame, so listeners must read it in the Update after
		// release.
		if(clicked)clicked=false;
		// test to see if we have clicked
		if(Input.GetMouseButtonDown(0)){
			clicked = false;	// have to re test this cause we have passed through here twice already.
			// mouse or finger has been put down 
			// test if it was over this object
			if(rayhittest()){
				// set global
				_game_variablesB.GUIclicked = true;
				// rescale object
				iTween.ScaleTo(scaler,iTween.Hash("scale",new Vector3(startScale.x*clickscale,startScale.y*clickscale,startScale.z*clickscale),"time",0.5f,"ignoretimescale",true));
				// set clickover 
				clickover=true;
				}
			
			}
			
			// test to see if we have let go
			if(Input.GetMouseButtonUp(0) && clickover){
			// Reset on every release so dragging off and letting go leaves no button held.
			clickover=false;
			_game_variablesB.GUIclicked =false;
			// rescale object
			iTween.ScaleTo(scaler,startScale,0.2f);
			// test to see if it was over this object
			if(rayhittest()){
				clicked = true;
				new OTSound("click");
			}else{
				clicked =false;
			}
				
			
			
			}
		
	}

	public  virtual bool rayhittest(){
	RaycastHit hit = new RaycastHit();
	Ray ray;
	if(GUICAMERA!=null){
		ray = GUICAMERA.ScreenPointToRay(Input.mousePosition);
	}else{
		// Without a GUI camera the main camera casts the ray.
		ray =	Camera.main.ScreenPointToRay(Input.mousePosition);
		}

				// Only the first hit within 2000 units counts, so a collider in front hides this
				// button.
				return Physics.Raycast(ray, out hit, 2000f) && hit.collider.gameObject==gameObject;
			
	}
}
