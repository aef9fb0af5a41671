/*
 * On click, ends the battle, costs a life, destroys every hostile-tagged object and shows the loot
 * menu and turnOn.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonRetreat : MonoBehaviour {
	public OT_button button;
	public GameObject turnOn;
	public GameObject lootMenu;
	
	public void Start(){
		button = (OT_button)GetComponent("OT_button");
		
	}
	
	public void Update(){
		if(button.clicked){
			_game_variablesB.battlerunning=false;
			turnOn.SetActive(true);
			lootMenu.SetActive(true);
			gameObject.SetActive(false);
			_game_variablesB.lives--;
			
			GameObject[] hostiles = GameObject.FindGameObjectsWithTag("hostile");
			
			foreach(GameObject obj in hostiles){
				Destroy(obj);
			}
			
		}
		
		// The button also hides itself in any frame when no battle is running.
		if(!_game_variablesB.battlerunning) gameObject.SetActive(false);
	}
	
	
}
