using UnityEngine;

[System.Serializable]
public class FPS : MonoBehaviour {

public float updateInterval = 0.5F;

private float accum   = 0; 
private int   frames  = 0; 
private float timeleft; 

public void  Start (){
	
	timeleft = updateInterval;  
}

public void  Update (){

	timeleft -= Time.deltaTime;

	// Interval ended - start new interval
	if( timeleft <= 0.0 )
	{
	timeleft = updateInterval;
	accum = 0.0F;
	frames = 0;
	}
	// Adds timeScale divided by frame time, so at timeScale 2 and 60 real frames a second the
	// readout shows 120, not 60.
	accum += Time.timeScale/Time.deltaTime;
	++frames;
}

public void  OnGUI (){
	// Averages per-frame rates over the frames counted so far in the current interval.
	GUI.Label(new Rect(0,0,128,18), ""+(accum/frames).ToString("f2"));
	//Display the fps and round to 2 decimals
	
}
}
