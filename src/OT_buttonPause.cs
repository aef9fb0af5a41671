/*
 * On click, swaps the shown and hidden objects and toggles the time scale between one and zero;
 * any other scale, such as two, becomes one.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonPause : MonoBehaviour {
	public OT_button button;
	public GameObject turn_on;
	public GameObject turn_off;
	
	public void Start(){
		 button = (OT_button)GetComponent("OT_button");
		
	}
	
	public void Update(){
		if(button.clicked){
			if(turn_on!=null)turn_on.SetActive(true);
			if(turn_off!=null)turn_off.SetActive(false);
			
			if(Time.timeScale==1){
				Time.timeScale=0;
				
			}else{
				Time.timeScale=1;
			}
		
		}
	}
}
