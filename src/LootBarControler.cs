/*
 * Each frame shows the loot gold and crystal totals, shows only the icons whose loot count is
 * above zero, and lays the visible icons out in a row centred on this object.
 */
using UnityEngine;

[System.Serializable]
public class LootBarControler : MonoBehaviour {
    public GameObject[] Icons;
	public string[] IconsRef;
	
	public float spacingOfset = 0.3f;
	public float adjust=0;
	
	public OTTextSprite crystalsTxt;
	public OTTextSprite goldTxt;
	
	public void Start(){
	
	
	}
	
	public void Update(){
		
		goldTxt.text = ""+ _game_variablesB.loot_gold ;
		crystalsTxt.text = ""+ _game_variablesB.loot_crystal;
		int ammount = 0;
		
		for (int i = 0; i < Icons.Length; ++i) {
			if(int.Parse(_game_variablesB.inventory_loot[IconsRef[i]] +"")>0){
				Icons[i].SetActive(true);
				ammount++;
			}else{
				Icons[i].SetActive(false);
			}
		}
		
		// Example: spacing 0.3 with three visible icons gives a base offset of -0.6 before adjust,
		// so the icons land at -0.3, 0 and 0.3.
		float _xbase =transform.position.x+ (-(spacingOfset*ammount) -  spacingOfset)/2  - adjust;
		
		
		for (int i = 0; i < Icons.Length; ++i) {
			if(Icons[i].active){
				float x = _xbase + spacingOfset;
				 Vector3 v = Icons[i].transform.position;
				v.x = x; 
				Icons[i].transform.position = v;
				_xbase += spacingOfset;
			}
		}
	
	}
}
