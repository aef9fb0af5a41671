using UnityEngine;

[System.Serializable]
public class isAttacking : MonoBehaviour {
	// Set each frame by the soldier AIs while they face and hit a target.
	public bool isattacking;
}
