using UnityEngine;

/// <summary>
/// Pause overlay that sizes its two buttons to the screen; a tap on Menu loads the Menu scene, and
/// a tap on resume removes this overlay.
/// </summary>
public class _PauseMenu : MonoBehaviour {

public GUITexture Menu;
public GUITexture resume;
public GUITexture bg;
public AudioClip clickSound;
float width;
float height;


	void Start () {
		
	width=Screen.width;
	height=Screen.height;
	if(width == 1136){
	Menu.pixelInset=new Rect(0,0, width/8 ,height/4.5f);
	resume.pixelInset=new Rect(0,0, width/8 ,height/5);
	}
	else
	{
	Menu.pixelInset=new Rect(0,0, width/9 ,height/6);
	resume.pixelInset=new Rect(0,0, width/9 ,height/7);
	}
	bg.pixelInset=new Rect(0,0, width ,height);	
	}
	
	// Update is called once per frame
	void Update () {
	
	if(Input.GetMouseButtonDown(0))
	{
	Vector3 Pos= Input.mousePosition;
	if(Menu.HitTest(Pos))
	{
	audio.PlayOneShot(clickSound);
	// Time.timeScale is global and survives a scene load, so it is reset to 1 before leaving.
	Time.timeScale=1;
	_Hud.isPause=true;
	Application.LoadLevel("Menu");
	
	}
	else if(resume.HitTest(Pos))
	{
	audio.PlayOneShot(clickSound);
	_Hud.isPause=true;
	Time.timeScale=1;
	Destroy(gameObject);
	
	}
	}
	}
}
