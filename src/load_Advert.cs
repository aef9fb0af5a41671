using UnityEngine;
using System.Collections;

public class load_Advert : MonoBehaviour {
	public string url = "http://studio.example/wp-content/uploads/Studio-Video1.png";

	//LOADS A PNG IMAGE FROM INTERNET AND PLACES IT ON A SPRITE MATERIAL AS A TEXTURE
	public virtual IEnumerator Start (){
		// Starts the download; the coroutine resumes only once the request finishes.
		WWW www = new WWW(url); //LOAD THE IMAGE ONLINE

		yield return www;
		this.renderer.material.mainTexture = www.texture;
	}

	public virtual void  Update (){
		// Any left click anywhere opens the site, not only clicks on the advert.
		if(Input.GetMouseButtonDown(0)) 
			Application.OpenURL("http://www.studio.example");

	}
	
	public virtual void Main() {
	
	}
}
