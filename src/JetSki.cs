using UnityEngine;

// Stand-in for the jet-ski controller, which these scripts read but do not hold: only the statics
// they read. The race starts with Start and stops with the StopGame message; the speed is this
// object's own travel per second.
public class JetSki : MonoBehaviour
{
	public static bool gameStart;
	public static int scoreBall;
	public static float speedometer;
	public static bool isAccelControl = true;
	public static bool isTouchControl;
	public static float steer;
	
	private Vector3 lastPosition;
	
	void Start()
	{
		gameStart = true;
		lastPosition = transform.position;
	}
	
	void Update()
	{
		speedometer = (transform.position - lastPosition).magnitude / Time.deltaTime;
		lastPosition = transform.position;
	}
	
	void StopGame()
	{
		gameStart = false;
	}
}
