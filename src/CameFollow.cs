/*
 * Each frame, the camera glides with damping so that the target settles at the center of its view.
 */
using UnityEngine;

public class CameFollow : _baseClass {

	public Transform target;
	public Transform TempTarget;
	public float dampTime = 0.15f;
	private Vector3 velocity = Vector3.zero;

	
	// Update is called once per frame
	void Update () 
	{
		if (target)
		{
			Vector3 point = camera.WorldToViewportPoint(target.position);
            // This is the offset from the view's center, taken at the target's depth, to the
            // target.
            Vector3 delta = target.position - camera.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, point.z));
			
			Vector3 newPosition = transform.position + delta;
			transform.position = Vector3.SmoothDamp(transform.position, newPosition,ref velocity,dampTime);
		}
	}
}
