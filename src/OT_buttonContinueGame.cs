/*
 * On click, shows turn_on and turn_on2 and hides turn_off; each is checked for null, so any of the
 * three may be left unassigned.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonContinueGame : MonoBehaviour {
	public OT_button button;
	public GameObject turn_on;
	public GameObject turn_on2;
	public GameObject turn_off;
	public _game_generation gamegen;
	public Transform gameGenPrefab;
	public Transform g_vars;
	
	public void Start(){
		 button = (OT_button)GetComponent("OT_button");
		
	}
	
	public void Update(){
		if(button.clicked){
			if(turn_on!=null)turn_on.SetActive(true);
			if(turn_on2!=null)turn_on2.SetActive(true);
			if(turn_off!=null)turn_off.SetActive(false);
		}
	}
}
