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
			// Resets the shared game state before the campaign map is rebuilt.
			_game_variablesB.newGame();
			if(turn_on!=null)turn_on.SetActive(true);
			if(turn_on2!=null)turn_on2.SetActive(true);
			if(turn_off!=null)turn_off.SetActive(false);
			
			GameObject cm=GameObject.FindGameObjectWithTag("campaignMap");
			
			// Removes the old campaign map so only one exists after instantiation.
			if(cm !=null )Destroy(cm);
			
			// The campaign generator goes to a fixed spot and under g_vars.
			Transform obj =  (Transform)Instantiate(gameGenPrefab,new Vector3(-4.103365f,1.165355f,500),Quaternion.identity);
			obj.parent = g_vars;
		}
	}
}
