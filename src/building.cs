using UnityEngine;

/// <summary>
/// Marks a target as a building, so a stealth unit's third hit sets it on fire.
/// </summary>
[System.Serializable]
public class building : MonoBehaviour {
}
