/*
 * Creates a local player identity in PlayerPrefs. If no UID exists, Start stores one built from
 * the current UTC time and a random five-digit number. While register is set, OnGUI draws a
 * profile form, and Submit saves the user name, closes the form and opens the level select menu.
 */
using System;
using UnityEngine;

[Serializable]
public class newUser : MonoBehaviour
{
	public bool register;

	public string textFieldString;

	public GameObject levelselectmenu;

	public newUser()
	{
		textFieldString = string.Empty;
	}

	public virtual void Start()
	{
		if (PlayerPrefs.GetString("UID") == string.Empty)
		{
			string uid = DateTime.UtcNow.ToString("yyyyMMMMddHHmm") + "_" + UnityEngine.Random.Range(10000, 99999);
			PlayerPrefs.SetString("UID", uid);
		}
	}

	public virtual void Update()
	{
		// Registration closes by itself once both UID and USER are stored.
		if (register && PlayerPrefs.GetString("UID") != string.Empty && PlayerPrefs.GetString("USER") != string.Empty)
		{
			register = false;
		}
	}

	public virtual void OnGUI()
	{
		float scale = 1f;
		// In windowed mode, sizes scale with screen width relative to 1024, giving 0.75 at 768
		// pixels wide; fullscreen keeps a scale of 1.
		if (!Screen.fullScreen)
		{
			scale = Screen.width / 1024f;
		}
		if (!register)
		{
			return;
		}
		GUI.Box(new Rect(Screen.width / 2 - 320f * scale, 200f * scale, 640f * scale, 450f * scale), "Create Profile");
		GUI.Label(new Rect(Screen.width / 2 - 30f * scale, 300f * scale, (Screen.width - Screen.width / 2) * scale, (Screen.height - Screen.height / 2) * scale), "Enter User Name");
		textFieldString = GUI.TextField(new Rect(Screen.width / 2 - 250f * scale, 350f * scale, 500f * scale, 50f * scale), textFieldString);
		// An empty name is ignored, so Submit stores a user only when text was entered.
		if (GUI.Button(new Rect(Screen.width / 2 - 200f * scale, 450f * scale, 150f * scale, 90f * scale), "Submit") && textFieldString != string.Empty)
		{
			PlayerPrefs.SetString("USER", textFieldString);
			register = false;

			levelselectmenu.SetActive(true);
		}
		if (GUI.Button(new Rect(Screen.width / 2 + 50f * scale, 450f * scale, 150f * scale, 90f * scale), "Login With Facebook"))
		{
		}
	}

	public virtual void Main()
	{
	}
}
