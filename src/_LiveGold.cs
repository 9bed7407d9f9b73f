using UnityEngine;
using System.Collections;

public class _LiveGold : _baseClass {
	
	public GameObject GameScore;
	public static float Tcounter=0;
	float Counter=0;
	float cScore;
	public static bool isCount=false;
	
	public AudioClip scoreSound;
	public AudioClip BonusSound;
	float SoundTime=0;
	
	void Start () {
		Tcounter=0;
		isCount=false;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(isCount && !isOver && !isLevelClear){
		// Counting speed scales with the target, so the count reaches Tcounter in about two
		// seconds whatever its size; with Tcounter 0 it ends at once.
		Counter= Counter + Time.deltaTime*(Tcounter/2);
		
		if(Counter >= Tcounter)
		{
		audio.pitch=(1);
		audio.PlayOneShot(BonusSound);
		GameScore.GetComponent<TextMesh>().text=""+TempGold;
		GameScore.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
		
		// The final value pops to 0.7 scale, then the coroutine shrinks it back to 0.59 after 0.2
		// s.
		StartCoroutine(WaitForNormalSizeFont(0.2f));
		isCount=false;
		}
		else
		{
		SoundTime=SoundTime+Time.deltaTime;
		// A tick plays at most every 0.05 s, raising pitch by 0.1 until it passes 2.7, then resets
		// to 1 on the bonus.
		if(SoundTime > 0.050)
		{
		audio.PlayOneShot(scoreSound);
		if(audio.pitch < 2.7f)
		audio.pitch +=0.1f;
		SoundTime=0;
		}
		cScore=(int)Counter;
		GameScore.GetComponent<TextMesh>().text=""+ cScore;

		}
		}
	}
	
	IEnumerator WaitForNormalSizeFont(float NFTime)
	{
	yield return new WaitForSeconds(NFTime);
	GameScore.transform.localScale = new Vector3(0.59f,0.59f,0.59f);
	}
}
