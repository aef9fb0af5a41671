using UnityEngine;

[System.Serializable]
public class Turret : MonoBehaviour {

	// script references
	public click_controler click_con;
	public bool selected; // selected by the player
	public GameObject selector; // highlight this unit
	public bool upgrading = false; 
	
	// GUI stuff
	public Texture2D icon_info;
	public Texture2D icon_upgrade;
	public Texture2D icon_finishNow;
	public GUIStyle structureGUIstyle;
	public float ini_offset_x = 70;
	public float ini_offset_y = 150;
	public int 	hitpoints = 1000;
	public int 	hitpoints_cap = 1000;
	public int 	lvl = 1;

	// Use this for initialization
	
	void Start () {
		// click_controler must sit on the same GameObject; Update reads it every frame and has no
		// null check.
		click_con = (click_controler)GetComponent(typeof(click_controler));
	}
	
	// Update is called once per frame
	void Update () {
		// selection tracker
		if (click_con.go_clicked) {
			selected = true;
			selector.SetActive(true);
		} else {
			selector.SetActive(false);
			selected = false;
		}
	}
	
	void LateUpdate () {
	}
	
	void OnGUI () {
		if (selected) {
			// the offset used for GUI buttons position
			float offset = ini_offset_x;
			// While upgrading, the button row starts 37 pixels further left, which makes room for
			// one more button.
			if (upgrading)
				offset += 37;
			GUI.Label(new Rect(Screen.width/2-70, Screen.height - ini_offset_y - 30, 130, 20), "Turret ( Level " + lvl + " )", structureGUIstyle);
			
			//unit info button
			if (GUI.Button(new Rect(Screen.width/2-offset,Screen.height - ini_offset_y,64,64),icon_info, structureGUIstyle))
				if (audio!=null)
					audio.Play();
			// Each further button sits 74 pixels right of the previous one: 64 wide plus 10
			// spacing.
			offset -= 74;
			// place ofsets for multiple buttons
			
			offset -= 74;
		}
	}
}
