/*
 * Draws an email prompt with immediate-mode GUI and, when the save button is pressed, opens a URL
 * that carries the entered text as a query value.
 */
using UnityEngine;

[System.Serializable]
public class PostEmailToURL : MonoBehaviour {
	public string textFieldString;
	
	public void Start (){
	}
	
	public void Update (){
	}
	
	public void OnGUI (){
    GUI.Box (new Rect (Screen.width/2-320, 200, Screen.width-Screen.width/2, Screen.height-Screen.height/2), new GUIContent ("Create Profile"));
    GUI.Label (new Rect (Screen.width/2-30, 300, Screen.width-Screen.width/2, Screen.height-Screen.height/2), "Enter Email:");
    // TextField returns the edited text on each GUI pass, so assigning it back keeps what was
    // typed.
    textFieldString = GUI.TextField (new Rect ((Screen.width/2)-250, 400, 300, 50), textFieldString);
    if(GUI.Button(new Rect ((Screen.width/2)-50, 550, 100, 30), "SAVE GAME"))
    	SubmitEmail(textFieldString);

}


public void SubmitEmail (string emai){

	// The text is added to the query string as it stands, with no encoding step.
	string url = "http://games.example/DarkRage/submit_email.php?email=" + emai;
	
     	Application.OpenURL(url);
  }
}
