/*
 * Hides the lock icon and enables the load-level button when the saved unlock value for this level
 * is above zero.
 */
using UnityEngine;

[System.Serializable]
public class LevelLocked : MonoBehaviour {
    public int level =1;
	public GameObject lockedicon;
	
	public void Start(){
		int locked = PlayerPrefs.GetInt("levelunlocked"+level);
		
		if(locked>0){
			lockedicon.SetActive(false);
			OT_buttonLoadlevel b  = (OT_buttonLoadlevel) GetComponent("OT_buttonLoadlevel");
			b.enabled = true;
		}
		
		
		
	}
}
