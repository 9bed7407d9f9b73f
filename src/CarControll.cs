using UnityEngine;

public class CarControll : MonoBehaviour {

	float time;
	float CurrentAngle;
	float destAngle;



	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}


	/// <summary>
	/// Snaps the car's heading to the yaw of any "path" marker it enters.
	/// </summary>
	void OnTriggerEnter(Collider coll)
	{
		if(coll.tag =="path")
		{
			CurrentAngle = coll.gameObject.transform.eulerAngles.y;
			
			// Rounded, so only marker yaws within half a degree of 0, 90, 180, 270 or 360 match;
			// any other yaw leaves the heading unchanged.
			int temp_angle =  Mathf.RoundToInt(CurrentAngle);
			switch(temp_angle)
			{
			case 0 :
				transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
				break;
			case 90:
				transform.eulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
				break;
			case 180:
				transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
				break;
			case 270:
				transform.eulerAngles = new Vector3(0.0f, 270.0f, 0.0f);
				break;
			case 360:
				transform.eulerAngles = new Vector3(0.0f, 360.0f, 0.0f);
				break;
			}
		}
		
	}












}
