using System;
[System.Serializable]
public class GenerateStructure : UnityEngine.MonoBehaviour
{
	public  int gold_min;
	public  int gold_max;
	public GenerateStructure()
	{
		this.gold_min = 100;
		this.gold_max = 1000;
	}
	public virtual void  Start()
	{
		// Both bounds are ints, so the int overload of Range is used: a whole amount below gold_max.
		float temp_rngGold = UnityEngine.Random.Range(gold_min, gold_max);
		((health)this.GetComponent(typeof(health))).grant_gold = temp_rngGold;
		((health)this.GetComponent(typeof(health))).gold_total = temp_rngGold;
	}
	public virtual void  Main()
	{
	}
}
