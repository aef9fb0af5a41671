/*
 * At start, destroys its object with probability destroychance/1000, so the default 50 gives 5%.
 */
using UnityEngine;

[System.Serializable]
public class chanceDestroy : MonoBehaviour {
	public int destroychance = 50;// out of 1000

	void Start () {
		if (Random.Range(0,1000) < destroychance){
			Destroy(gameObject);
		}
			
	}
}
