/*
 * Asks for a user name on first run. Start hides the menu if PlayerPrefs already holds USER;
 * otherwise OnGUI draws a text field and a button that saves a non-empty name and hides the menu.
 */
using UnityEngine;

[System.Serializable]
public partial class newUserMenu : MonoBehaviour {




	public string textFieldString; 
public GUIStyle formStyle;


	public  newUserMenu ()  {
		textFieldString = string.Empty;
	}

	public virtual void Start() {
		if ((PlayerPrefs.GetString("USER")) != (string.Empty)) {
			gameObject.SetActive(false);
		}
	}

	public virtual void OnGUI() {
		float scale = 1;

		if (!Screen.fullScreen) {
			// Windowed mode scales the layout from a 1024-pixel-wide design; 512 pixels wide gives
			// scale = 0.5.
			scale = (Screen.width / 1024f);
		}


		textFieldString = GUI.TextField(new Rect(Screen.width / 2 - (250 * scale), (300 * scale), (500 * scale), (50 * scale)), textFieldString, formStyle);
		// The button has an empty label, so its look comes only from formStyle. Clicks with an
		// empty field are ignored.
		if ((GUI.Button(new Rect((Screen.width / 2) - (150 * scale), (390 * scale), (300 * scale), (150 * scale)), string.Empty, formStyle)) && textFieldString != string.Empty) {
			PlayerPrefs.SetString("USER", textFieldString);
			gameObject.SetActive(false);
		}
	}
}
