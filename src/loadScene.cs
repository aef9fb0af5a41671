/*
 * Empty behaviour: its Start, Update and Main methods do nothing.
 */
using UnityEngine;

public class loadScene : MonoBehaviour {

	public virtual void  Start (){
		
	}
	
	public virtual void  Update (){
		
	}
	
	public virtual void Main() {}
}
