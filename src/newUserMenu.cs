using UnityEngine;

[System.Serializable]
public partial class newUserMenu : MonoBehaviour {




	public string textFieldString; 
public GUIStyle formStyle;


	public  newUserMenu ()  {
		textFieldString = string.Empty;
	}

	/// <summary>
	/// A stored non-empty "USER" means the name was already entered, so the form hides itself for
	/// good.
	/// </summary>
	public virtual void Start() {
		if ((PlayerPrefs.GetString("USER")) != (string.Empty)) {
			gameObject.SetActive(false);
		}
	}

	public virtual void OnGUI() {
		float x2 = 1;

		if (!Screen.fullScreen) {
			// Windowed mode scales the layout from a 1024-pixel-wide design; 512 pixels wide gives
			// x2 = 0.5.
			x2 = (Screen.width / 1024f);
		}


		textFieldString = GUI.TextField(new Rect(Screen.width / 2 - (250 * x2), (300 * x2), (500 * x2), (50 * x2)), textFieldString, formStyle);
		// The name is saved only when the text is non-empty, so an empty entry keeps the form
		// open.
		if ((GUI.Button(new Rect((Screen.width / 2) - (150 * x2), (390 * x2), (300 * x2), (150 * x2)), string.Empty, formStyle)) && textFieldString != string.Empty) {
			PlayerPrefs.SetString("USER", textFieldString);
			gameObject.SetActive(false);
		}
	}
}
