using System;
[System.Serializable]
public class GenerateStructure : UnityEngine.MonoBehaviour
{
	public  int gold_min;
	public  int gold_max;
	public GenerateStructure()
	{
		float temp_goldmin = 100f;
		float temp_goldmax = 1000f;
		this.gold_min = (int)temp_goldmin;
		this.gold_max = (int)temp_goldmax;
	}
	public virtual void  Start()
	{
		// The float overload of Range is used, so the amount is fractional and can reach gold_max.
		float temp_rngGold = UnityEngine.Random.Range(gold_min, gold_max);
		((health)this.GetComponent(typeof(health))).grant_gold = temp_rngGold;
		((health)this.GetComponent(typeof(health))).gold_total = temp_rngGold;
	}
	public virtual void  Main()
	{
	}
}
