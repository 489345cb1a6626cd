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

	/// <summary>
	/// LateUpdate runs after all Update calls, so the target has already moved this frame.
	/// </summary>
	public virtual void LateUpdate()
	{
		if (!target)
		{
			return;
		}
		float y = target.eulerAngles.y;
		float num = target.position.y + height;
		float y2 = transform.eulerAngles.y;
		float y3 = transform.position.y;
		// A factor of 1 makes both lerps return the target values, so the camera snaps to them
		// each frame.
		y2 = Mathf.LerpAngle(y2, y, 1f);
		y3 = Mathf.Lerp(y3, num, 1f);
		// EulerAngles takes radians, so the degrees are multiplied by pi/180.
		Quaternion quaternion = Quaternion.EulerAngles(0f, y2 * 0.017453292f, 0f);
		transform.position = target.position;
		transform.position -= quaternion * Vector3.forward * distance;
		float y4 = y3;
        var pos = transform.position;
		pos.y = y4;
		transform.position = pos;
		transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
