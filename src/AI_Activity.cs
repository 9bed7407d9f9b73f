using UnityEngine;

public class AI_Activity : MonoBehaviour {

	public float speed = 20.0f;
	public float rotateSpeed = 10.0f;
	public float leftRight = 4.0f;
	public float inFront = 7.0f;
	int direction = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Drives straight only while nothing lies within inFront units ahead; otherwise it stays
		// in place and rotates away from a side that is blocked while the other is clear, else
		// keeps the way it turns (right at the start).
		if(!Physics.Raycast(transform.position, transform.forward,inFront))
		{
			transform.Translate(Vector3.forward * speed * Time.smoothDeltaTime);
		}
		else
		{
			if(!Physics.Raycast(transform.position, -transform.right,leftRight) && Physics.Raycast(transform.position, transform.right,leftRight))
			{
				direction = -1;

			}
			else if(!Physics.Raycast(transform.position, transform.right,leftRight) && Physics.Raycast(transform.position, -transform.right,leftRight))
			{
				direction = 1;

			}

			// At rotateSpeed 10 this is 900 degrees per second, scaled by smoothed frame time; a
			// negative direction turns left.
			transform.Rotate(Vector3.up , direction * (90 * rotateSpeed) * Time.smoothDeltaTime);
		}
	}
}
