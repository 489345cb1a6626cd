using UnityEngine;

//Generation of jetski steer via ACC or touch buttons
//This script should be a member of OBJ_Handle gameobject under the hierarchy of jetski
[System.Serializable]
public class steerAnimation : MonoBehaviour
{
	//for activation control
	private bool activate;	
	
	//target angle 
	public float slideTargetAngle;
	public float slideAngle;
	
	//velocity of rotation of Jetski rig
	public float slideVelocity;
	/// <summary>
	/// Static, so every instance shares one steering value.
	/// </summary>
	[System.NonSerialized]
	static public float hori;
	
	static steerAnimation(){
	}
	
	public virtual void  Start ()
	{
		activate = true;
		slideAngle = transform.localEulerAngles.z;
	}
	
	/// <summary>
	/// Clears activate so Update stops driving the angle, then levels the handle's z rotation.
	/// </summary>
	public virtual void  Stop ()
	{
		activate = false;
		Vector3 rotationA = transform.localEulerAngles;
    	rotationA.z = 0;
    	transform.localEulerAngles = rotationA;
	}

	//Calculation of rotation angle according to the control signal
	public virtual void  Update ()
	{
		if (activate == true) {
			// Touch is read last, so it wins if both controls are on. If neither is on, hori keeps
			// its last value.
			if (JetSki.isAccelControl == true) {
				hori = Input.acceleration.x * 2;
			}
			if (JetSki.isTouchControl == true) {
				hori = JetSki.steer;
			}
			
			// hori 1 gives -30 degrees. Accelerometer x of 0.5 doubles to 1 and also gives -30.
			slideTargetAngle = hori * -30;
	
			// Eases toward the target over roughly 0.1 s and takes the short way across the 0/360
			// wrap.
			slideAngle = Mathf.SmoothDampAngle (slideAngle, slideTargetAngle, ref slideVelocity, 0.1f);
			transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, transform.localEulerAngles.y, slideAngle);
		}
	}
	
	public virtual void  Main ()
	{
	}
}
