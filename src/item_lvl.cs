using UnityEngine;

[System.Serializable]
public class item_lvl : MonoBehaviour {
	// The upgrade level of a deployed item, set by click_spawn.
	public int lvl;
}
