/*
 * On click, plays the named sound at the set volume through OTSound.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonPlaySound : MonoBehaviour {
  public OT_button button;
	public string sound;
  public float volume =1;
	
	public void Start(){
		 button = (OT_button)GetComponent("OT_button");
		
	}
	
	public void Update(){
		if(button.clicked){
			new OTSound(sound).Volume(volume);
			
		}
	}
}
