/*
 * Each LateUpdate places this object behind its target, distance away along the target's yaw and
 * height above it, then aims it at the target. Running in LateUpdate means the target has already
 * moved this frame.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollow : MonoBehaviour
{

	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
 
	public virtual void  LateUpdate ()
	{
		if (!target)
			return ;
			
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
	 
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
	 
		// With t set to 1, both Lerp calls return the wanted values, so the object jumps straight
		// to its place rather than easing toward it.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, 1);
	 
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, 1);
	 
		Quaternion currentRotation = Quaternion.EulerAngles (0, currentRotationAngle * Mathf.Deg2Rad, 0);
	 
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
	 
		transform.position = new Vector3(transform.position.x, (currentHeight), transform.position.z);
		transform.LookAt (target);
	}
	
	public virtual void  Main ()
	{
	}
}
