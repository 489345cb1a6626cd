using UnityEngine;

public class Test : MonoBehaviour {
	public float speed;
	
	public Test () 
	{
		speed = 10.0f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		Vector3 dir = Input.acceleration;
		float moveHorizontal = dir.x * speed;
		 
		 moveHorizontal *= Time.deltaTime; //framerate independence
		 
		// Sideways tilt moves the object along its local z axis, not x.
		transform.Translate(0,0,moveHorizontal);
	}

}
