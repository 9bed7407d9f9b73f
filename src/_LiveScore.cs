using UnityEngine;
using System.Collections;

public class _LiveScore : _baseClass {
	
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
	
		if(isCount){
		// Rate is Tcounter/2 per second, so any target is reached in about two seconds; a zero
		// target ends at once.
		Counter= Counter + Time.deltaTime*(Tcounter/2);
		
		if(Counter >= Tcounter)
		{
		audio.pitch=(1);
		audio.PlayOneShot(BonusSound);
		// The label ends on Score rather than the truncated counter, so the shown total is exact.
		GameScore.GetComponent<TextMesh>().text=""+Score;
		GameScore.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
		
		StartCoroutine(WaitForNormalSizeFont(0.2f));
		isCount=false;
		}
		else
		{
		SoundTime=SoundTime+Time.deltaTime;
		// Ticks are throttled to one per 0.05 s; pitch rises 0.1 each tick until it reaches 2.7.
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
