/*
 * Keeps a static tutorial step; CompleteStep adds one per call, whatever number is passed.
 */
using UnityEngine;

public class _tutorial_controler : MonoBehaviour {
	
	public static int step = 0;
	
	public virtual void  Start (){
	
	}
	public virtual void Update (){
		
	}
	
	public static void CompleteStep(int s){
		step+=1;
	}
	
	public virtual void Main() {
	}
}
