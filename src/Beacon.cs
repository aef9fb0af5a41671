/*
 * Shows a selection marker and an on-screen panel for a structure while it is selected. Start
 * caches the click_controler on the same object. Update then copies its go_clicked flag into
 * selected and into the selector's visibility each frame. OnGUI reads selected to decide whether
 * to draw the level label and the info button.
 */
using System;
[System.Serializable]
public class Beacon : UnityEngine.MonoBehaviour
{
	public click_controler click_con;
	public  bool selected;
	public UnityEngine.GameObject selector;
	public  bool upgrading;
	public UnityEngine.Texture2D icon_info;
	public UnityEngine.Texture2D icon_upgrade;
	public UnityEngine.Texture2D icon_finishNow;
	public UnityEngine.GUIStyle structureGUIstyle;
	public  float ini_offset_x = 70f;
	public  float ini_offset_y = 150f;
	public  int hitpoints = 1000;
	public  int hitpoints_cap = 1000;
	public  float population;
	public  int population_cap = 1000;
	public  int population_gen_rate = 20;
	public  int lvl = 1;
	public virtual void  Start()
	{
		click_con = (click_controler)(this.GetComponent(typeof(click_controler)));
	}
	public virtual void  Update()
	{
		// Read every frame with no null check, so the object needs a click_controler component and
		// Start must already have cached it.
		if (click_con.go_clicked) {
			selected = true;
			selector.SetActive(true);
		} else {
			selector.SetActive(false);
			selected = false;
		}
	}
	public virtual void  LateUpdate()
	{
	}
	public virtual void  OnGUI()
	{
		if (selected) {
			float temp_offset = ini_offset_x;
			// While upgrading, the button moves 37 pixels further left: with the default 70 it is
			// drawn at Screen.width / 2 - 107.
			if (upgrading) {
				temp_offset += 37f;
			}
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 70, UnityEngine.Screen.height - ini_offset_y - 30, 130, 20), "Beacon ( Level " + lvl + " )", structureGUIstyle);
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - temp_offset, UnityEngine.Screen.height - ini_offset_y, 64, 64), icon_info, structureGUIstyle)) {
				// The click plays a sound only if the object has an audio source.
				if (this.audio != null) {
					this.audio.Play();
				}
			}
			temp_offset -= 74f;
			temp_offset -= 74f;
		}
	}
	public virtual void  Main()
	{
	}
}
