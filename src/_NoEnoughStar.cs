/*
 * Shows a message over a full-screen background and returns to LevelSelect after three seconds, or
 * sooner if the message is tapped.
 */
using UnityEngine;
using System.Collections;

public class _NoEnoughStar : MonoBehaviour {
float width;
float height;
public GUITexture Message;
public GUITexture BG;

	// Use this for initialization
	void Start () {
	StartCoroutine(WaitForReload(3));
	width=Screen.width;
	height=Screen.height;
	// The message is width/2.5 wide on a 1136-wide screen and width/2.4 otherwise, so 960 wide
	// gives 400 pixels.
	if(width == 1136){
	Message.pixelInset=new Rect(0,0, width/2.5f ,height/2.5f);
	
	}
	else
	{
	Message.pixelInset=new Rect(0,0, width/2.4f ,height/2.5f);
	}
	BG.pixelInset=new Rect(0,0, width ,height);
		
	}
	
	IEnumerator WaitForReload(float rtime)
	{
	yield return new WaitForSeconds(rtime);
	Application.LoadLevel("LevelSelect");
	}
	
	// Update is called once per frame
	void Update () {
	 if(Input.GetMouseButtonDown(0))
	 {
	 Vector3 Pos=Input.mousePosition;
	 if(Message.HitTest(Pos))
	 Application.LoadLevel("LevelSelect");
	 }
	
	}
}
