/*
 * Slides the bonus image right at one unit per second while IsBonus is set, and clears the flag
 * once its x passes xBound.
 */
using UnityEngine;


public class  _BonusScorePopup : _baseClass
{
	
	float width ;
	float height ;
	
	public	 GUITexture bg ;
	public GUITexture BonusImg;
	
	public bool IsBonus;
	
	Vector3 setpos ;
	
	public float xBound ;
	

	void  Start ()
	{
		width = Screen.width;
		height = Screen.height;
		
	}
  void  Update ()
  {
  	if(IsBonus)
  	{
		BonusImg.transform.Translate(Vector3.right * Time.deltaTime * 1f);
		setpos.x = BonusImg.transform.position.x;
		
		if(setpos.x > xBound)
		{
			IsBonus = false;
		}  		
  	}
  
}

	
}
