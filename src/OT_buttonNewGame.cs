/*
 * On click, resets the game state and the tutorial, shows the continue and restart buttons and the
 * turn_on objects, and hides the turn_off objects.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonNewGame : MonoBehaviour {
	public OT_button button;
	public GameObject turn_on;
	public GameObject turn_on2;
	public GameObject turn_off;
	public GameObject turn_off2;
	public GameObject turn_off3;
	public GameObject turn_off4;
	
	public GameObject continueButton;
	public GameObject restartButton;
	
	public _game_generation gamegen;
	public Transform gameGenPrefab;
	public Transform g_vars;
	
	public void Start(){
		 button = (OT_button)GetComponent("OT_button");
		 // This object is found by name in Start, so _GameVariables must exist by then.
		 g_vars = GameObject.Find("_GameVariables").transform;
		
	}
	
	public void Update(){
		if(button.clicked){
			_game_variablesB.newGame();
			_game_variablesB.tutorialCompleteStep(0);
			
			restartButton.SetActive(true);
			continueButton.SetActive(true);
			
			if(turn_on!=null)turn_on.SetActive(true);
			if(turn_on2!=null)turn_on2.SetActive(true);
			if(turn_off!=null)turn_off.SetActive(false);
			if(turn_off2!=null)turn_off2.SetActive(false);
			if(turn_off3!=null)turn_off3.SetActive(false);
			if(turn_off4!=null)turn_off4.SetActive(false);
			
			
			GameObject cm=GameObject.FindGameObjectWithTag("campaignMap");
			
			// Any existing tagged campaign map is destroyed before the new generator is made; when
			// there is none, nothing is destroyed.
			if(cm !=null )Destroy(cm);
			
			
			// A fresh copy of gameGenPrefab is placed at a fixed point and parented under
			// _GameVariables.
			Transform obj =  (Transform)Instantiate(gameGenPrefab,new Vector3(-4.103365f,1.165355f,500),Quaternion.identity);
			obj.parent = g_vars;
			
		}
	}
}
