/*
 * On click, tells the spawn controller which inventory item is selected.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonSelectPrefab : MonoBehaviour {
	public OT_button button;
	public string inv_name;
    public click_spawn spawn_controler;
    
    public bool clickOverride=false;
	
	public void Start(){
		button = (OT_button)GetComponent("OT_button");
		
	}
	
	
	public void Update(){
        // The GUI-clicked flag set on a click stays set until this script's next Update, which
        // then clears it.
        if(clickOverride){ // fixes bug where you could highlight through gui buttons
            _game_variablesB.GUIclicked = false;
            clickOverride = false;
        }
        
		if(spawn_controler != null){
			if(button.clicked){
                // Setting the flag keeps the same click from also counting as a click on the game
                // world.
                _game_variablesB.GUIclicked = true;
                clickOverride=true;
				spawn_controler.Selected_Ref = inv_name;
				
			}
		}
		
	}
}
