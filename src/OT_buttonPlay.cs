/*
 * Any mouse press anywhere on screen shows turn_on, hides turn_off and resumes normal time,
 * without going through OT_button.
 */
using UnityEngine;

[System.Serializable]
public class OT_buttonPlay : MonoBehaviour {
	public GameObject turn_on;
	public GameObject turn_off;
	public OTSound theme_music;
	

	public bool music = true;
	
	public void Start(){
		
	}
	
	// Update is called once per frame
	public void Update (){
		if(Input.GetMouseButtonDown(0)){
			if(turn_on!=null)turn_on.SetActive(true);
			if(turn_off!=null)turn_off.SetActive(false);
			Time.timeScale=1;
		}
		

	}
}
