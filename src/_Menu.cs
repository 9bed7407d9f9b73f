/*
 * Runs the main menu: Start sends ShowInt to VideoAdd when the stored TRY value is positive, then
 * clears it and sizes the buttons and background to the screen, and Update quits on Escape and
 * handles taps on the three buttons.
 */
using UnityEngine;

public class _Menu : _baseClass {
	
	public GUITexture Play;
	public GUITexture Credits;
	public GUITexture LevelInfo;
	public GUITexture bg;
	float width;
	float height;
	public AudioClip clickSound;
	int TempLevel;
	public GameObject LevelSelector;
	public bool isBack=false;
	public GameObject SoundSettings;
	public Texture2D[] img;
	
	public static bool isSoundAlert=true;
	
	public GameObject VideoAdd;
	
	// Use this for initialization
	void Start () {
	
		if(PlayerPrefs.GetInt("TRY") > 0){
			VideoAdd.SendMessage("ShowInt");
		}
		
		// Zeroing TRY means the next menu load sends nothing unless TRY has been raised again.
		PlayerPrefs.SetInt("TRY",0);
		
		isSoundAlert=true;
	
		isOver=false;
		width=Screen.width;
		height=Screen.height;
		
		// A 1136-wide screen gets img[0] and buttons height/5 tall; any other width gets img[1]
		// and height/7, so 640 high gives 128 versus about 91 pixels.
		if(width == 1136){
			bg.texture=img[0];
			Play.pixelInset=new Rect(0,0, width/4 ,height/5);
			LevelInfo.pixelInset=new Rect(0,0, width/4 ,height/5);
			Credits.pixelInset=new Rect(0,0, width/4 ,height/5);
				
			}
			else
			{
			Play.pixelInset=new Rect(0,0, width/4 ,height/7);
			LevelInfo.pixelInset=new Rect(0,0, width/4 ,height/7);
			Credits.pixelInset=new Rect(0,0, width/4 ,height/7);
			bg.texture=img[1];
			}
		bg.pixelInset=new Rect(0,0, width ,height);
	}
	
	// Update is called once per frame
	void Update () {
	if(Input.GetKeyDown(KeyCode.Escape))
	Application.Quit();
	
		if(Input.GetMouseButtonDown(0))
		{
		Vector3 Pos= Input.mousePosition;
		
				
		
			if(Play.HitTest(Pos))
			{
			audio.PlayOneShot(clickSound);
			Application.LoadLevel("LevelSelect");
			}
			
			if(Credits.HitTest(Pos))
			{
			audio.PlayOneShot(clickSound);
			}
			
			if(LevelInfo.HitTest(Pos))
			{
			audio.PlayOneShot(clickSound);
				// Start resets this to true, so each menu visit creates at most one SoundSettings
				// copy however often LevelInfo is tapped.
				if(isSoundAlert){
				Instantiate(SoundSettings);
				isSoundAlert=false;
				}
			}
		}
	}
}
