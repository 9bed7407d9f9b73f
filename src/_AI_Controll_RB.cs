/*
 * Drives an AI car that moves forward every frame and steers by snapping its yaw to right angles.
 * Update casts four rays from the car. An "aicar" hit ahead reverses the heading through
 * OnSameCar. The player seen behind or to either side makes the car face the player after a short
 * delay. Trigger markers tagged "path" or "pathx" pass their yaw to WaitForDirection, which aligns
 * the car with them. Every raycast writes to the shared hit field, so it holds only the latest
 * result.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;



public class  _AI_Controll_RB : MonoBehaviour
{
	bool isL ;
	public	 Transform Target;
	Vector3 Velocity;
	
	float CurrentAngle ;
	public	float speed ;

	/// <summary>
	/// Always 0 to 3; OnTriggerEnter follows a "pathx" marker only when it equals 3.
	/// </summary>
	int  Rand;
	/// <summary>
	/// Yaw captured when an AI car is found ahead, then read by OnSameCar and SelfTurnControll.
	/// </summary>
	float destAngle;
	public	 RaycastHit hit;
	public GameObject AICAR;
	public	 GameObject  instPoint ;
	
	
	void  Start ()
	{
		instPoint = GameObject.Find("instpoint1");
		// Update reads Target every frame, so a Player object must exist when Start runs.
		Target = GameObject.Find("Player").transform;
	}
void  Update ()
{
	
		Vector3 fwd = transform.TransformDirection(Vector3.forward);
		Vector3 back = transform.TransformDirection(Vector3.back);
		Vector3 left = transform.TransformDirection(Vector3.left);
		Vector3 right = transform.TransformDirection(Vector3.right);
		
		Vector3 pp;
		pp = Target.position - transform.position;
		
	
	// The forward ray reaches only 10 units, against 60 for the rays that look for the player.
	if (Physics.Raycast (transform.position, fwd,out hit, 10))
	{
			
			
			if (hit.collider.tag == "aicar")
			{
		destAngle = transform.eulerAngles.y;	
				
		 	OnSameCar();		
			}
			
			
			
		Rand = 	UnityEngine.Random.Range(0,4);
        Debug.DrawLine (transform.position, hit.point, Color.red);

	}

	
	
	
	if (Physics.Raycast (transform.position, back,out hit, 60))
	{
			
			
			
			if (hit.collider.tag == "Player")
			{
			
			// A new coroutine starts on every frame the player stays in view, so several may be
			// pending at once.
			StartCoroutine(WaitForFollow( 0.05f));
			
			}
			
		Debug.DrawLine (transform.position, hit.point, Color.green);
		
		}
		
	
		if (Physics.Raycast (transform.position, left,out hit, 60))
	{
			
			if (hit.collider.tag == "Player")
			{
			
			StartCoroutine(WaitForFollow( 0.05f));
			
			}
			
			

		Debug.DrawLine (transform.position, hit.point, Color.blue);
		


 
		}

		
		if (Physics.Raycast (transform.position, right,out hit, 60))
	{
			
			
			
			if (hit.collider.tag == "Player")
			{
			
			StartCoroutine(WaitForFollow( 0.05f));
			
			}

		Debug.DrawLine (transform.position, hit.point, Color.blue);
		}
		
	
	// Moves along the car's own forward axis at speed units per second, using whatever heading was
	// set above.
	transform.Translate(Vector3.forward * Time.deltaTime * speed);
	

}


IEnumerator WaitForFollow(float ftime)
{
	
	yield return new WaitForSeconds(ftime);
	// LookAt can also pitch the car toward the player, unlike the yaw-only turns elsewhere.
	transform.LookAt(Target);
}





/// <summary>
/// Reverses the heading: yaw 0 becomes 180, 90 becomes 270, 180 becomes 0, and 270 becomes 90.
/// </summary>
void OnSameCar()
{
	
	
	
			
		if(destAngle<90)
		{
			
			transform.eulerAngles = new Vector3(0,180,0);
		}
			else if(destAngle<180&&destAngle>0)
			{
				transform.eulerAngles = new Vector3(0,270,0);
				
			}
			else if(destAngle <270 &&destAngle>90)
			{
				transform.eulerAngles = new Vector3(0,0,0);
			}
			else if(destAngle<360&&destAngle>180)
			{
				transform.eulerAngles = new Vector3(0,90,0);
				
			}
			else if(destAngle<361 &&destAngle>270)
			{
				transform.eulerAngles = new Vector3(0,180,0);
			}
			
			
			
			
	
}



	
	void OnTriggerEnter( Collider coll)
	{
		
			// The integer Range excludes 4, so a "pathx" marker is taken about one time in four.
			Rand = 	UnityEngine.Random.Range(0,4);
			
			
		if(coll.tag == "path")
		{
			
			
			CurrentAngle = coll.gameObject.transform.eulerAngles.y;
			
			
			
			
			
			// The car keeps moving forward during the 0.04 s delay before it takes the marker's
			// heading.
			StartCoroutine(WaitForDirection(0.04f));
			
		}
			else if (coll.tag == "pathx" && Rand == 3)
			{
				
				
				
			CurrentAngle = coll.gameObject.transform.eulerAngles.y;
			
			
			
			
		
			
			StartCoroutine(WaitForDirection(0.04f));
			
			
			}
			
			
	}
	
	
	IEnumerator WaitForDirection(float tm)
	{
		
		yield return new WaitForSeconds(tm);
		// Rounded, so markers within half a degree of 0, 90, 180, 270 or 360 change the heading; a
		// yaw of 89.99 becomes 90.
		int anglecheck =  Mathf.RoundToInt(CurrentAngle);
			
		// Any other yaw matches no case and leaves the heading unchanged.
		switch(anglecheck)
		{
			case 0:
			transform.eulerAngles = new Vector3(0,0,0);
			
			break;
			
			
			case 90:
			transform.eulerAngles = new Vector3(0,90,0);
			
			break;
			
			
			
			case 180:
			transform.eulerAngles = new Vector3(0,180,0);
			
			break;
			case 270:
			transform.eulerAngles = new Vector3(0,270,0);
			
			break;
			case 360:
			transform.eulerAngles = new Vector3(0,360,0);
			break;
			
		}
		
		
		
		
		
		
		
	}
	
	void OnCollisionEnter(Collision  coll)
	{
		
		if(coll.collider.tag == "wall")
		{
		
		}
		
		
	}
	
	/// <summary>
	/// Turns a quarter to the right: yaw 0 becomes 90, 90 becomes 180, 180 becomes 270, and 270
	/// becomes 0.
	/// </summary>
	void SelfTurnControll()
	{
			if(destAngle<90)
		{
			
			transform.eulerAngles = new Vector3(0,90,0);
		}
			else if(destAngle<180&&destAngle>0)
			{
				transform.eulerAngles = new Vector3(0,180,0);
				
			}
			else if(destAngle <270 &&destAngle>90)
			{
				transform.eulerAngles = new Vector3(0,270,0);
			}
			else if(destAngle<360&&destAngle>180)
			{
				transform.eulerAngles = new Vector3(0,0,0);
				
			}
			else if(destAngle<361 &&destAngle>270)
			{
				transform.eulerAngles = new Vector3(0,180,0);
			}
			
			
			
	}
	
	
	/// <summary>
	/// destAngle must already hold the heading to turn from when the delay ends.
	/// </summary>
	IEnumerator Late_RightTurn(float tm)
	{
		
		yield return new WaitForSeconds(tm);
		SelfTurnControll();
	}
	
	
	
	

}
