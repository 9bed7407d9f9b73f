/*
 * Sizes the chapter image and stretches bg over the whole screen once, at start.
 */
using UnityEngine;

public class _Chapter : MonoBehaviour {
	
	public GUITexture Chapter ;
	
	public GUITexture bg ;
	
	float width ;
	
	float height ;
	// Use this for initialization
	void Start () 
	{
		width = Screen.width ;
		height = Screen.height ;
		
		// A 1136-wide screen gets a third and other widths get a quarter: 1136x640 gives about
		// 379x213, and 1024x768 gives 256x192.
		if(width == 1136)
		{
			
			
		Chapter.pixelInset = new Rect(0,0,width/3,height/3) ;	
			
		}
		else 
		{
			
			
			
			
		Chapter.pixelInset = new Rect(0,0,width/4,height/4) ;
		}
		
		bg.pixelInset  = new Rect (0,0,width,height);
		
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
