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
			// Id is UTC time to the minute plus a random five-digit number.
			string str = DateTime.UtcNow.ToString("yyyyMMMMddHHmm") + "_";
			string value = str + UnityEngine.Random.Range(10000, 99999);
			PlayerPrefs.SetString("UID", value);
		}
	}

	public virtual void Update()
	{
		// Closes the box once both id and user name exist.
		if (register && PlayerPrefs.GetString("UID") != string.Empty && PlayerPrefs.GetString("USER") != string.Empty)
		{
			register = false;
		}
	}

	public virtual void OnGUI()
	{
		float num = 1f;
		if (!Screen.fullScreen)
		{
			// Windowed layout scales to a 1024 px wide reference; fullscreen uses scale 1.
			num = (float)Screen.width / 1024f;
		}
		if (!register)
		{
			return;
		}
		GUI.Box(new Rect(Screen.width / 2 - 320f * num, 200f * num, 640f * num, 450f * num), "Create Profile");
		GUI.Label(new Rect(Screen.width / 2 - 30f * num, 300f * num, (float)(Screen.width - Screen.width / 2) * num, (float)(Screen.height - Screen.height / 2) * num), "Enter User Name");
		textFieldString = GUI.TextField(new Rect(Screen.width / 2 - 250f * num, 350f * num, 500f * num, 50f * num), textFieldString);
		// An empty name is not accepted.
		if (GUI.Button(new Rect(Screen.width / 2 - 200f * num, 450f * num, 150f * num, 90f * num), "Submit") && textFieldString != string.Empty)
		{
			PlayerPrefs.SetString("USER", textFieldString);
			register = false;

			levelselectmenu.SetActive(true);
		}
		if (GUI.Button(new Rect(Screen.width / 2 + 50f * num, 450f * num, 150f * num, 90f * num), "Login With Facebook"))
		{
		}
	}

	public virtual void Main()
	{
	}
}
