/*
 * Each frame after all Update calls, this places the camera distance units behind the target along
 * the target's yaw and height units above the target, then turns the camera to face it.
 */
using System;
using UnityEngine;

[Serializable]
public class CamSmoothFollow : MonoBehaviour
{
	public Transform target;

	public float distance;

	public float height;

    public CamSmoothFollow()
    {
        distance = 10f;
        height = 5f;
    }

	public virtual void LateUpdate()
	{
		if (!target)
		{
			return;
		}
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// With t = 1 both Lerp calls return the wanted values, so the camera takes on the target's
		// yaw and height in the same frame.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, 1f);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, 1f);
		// EulerAngles takes radians.
		Quaternion currentRotation = Quaternion.EulerAngles(0f, currentRotationAngle * Mathf.Deg2Rad, 0f);
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
        var pos = transform.position;
		pos.y = currentHeight;
		transform.position = pos;
		transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
