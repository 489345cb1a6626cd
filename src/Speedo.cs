/*
 * Draws a rotating speedometer needle while JetSki.gameStart is true, reading the speed from
 * JetSki.speedometer.
 */
using UnityEngine;

public class Speedo : MonoBehaviour 
{

	public Texture2D needleTex;
	public float topSpeed;
	public float stopAngle;
	public float topSpeedAngle;
	public float speed;
	
	void OnGUI() 
	{
		if (JetSki.gameStart == true) 
		{
			speed = JetSki.speedometer;
			
			Matrix4x4 old = GUI.matrix;
			
			Vector2 pivotPoint = new Vector2((Screen.width / 2) + Screen.width/2.5f,Screen.height/5.5f);
			
			// Lerp clamps this factor to 0..1, so speeds past topSpeed pin the needle at
			// topSpeedAngle.
			float speedFactor = speed / topSpeed;
			float speedAngle = Mathf.Lerp(stopAngle, topSpeedAngle, speedFactor);
			GUIUtility.RotateAroundPivot(speedAngle, pivotPoint);
			
			GUI.DrawTexture(new Rect(pivotPoint.x, pivotPoint.y - needleTex.height/2, needleTex.width * Screen.width/1000, needleTex.height * Screen.height/1000), needleTex);
			// Undoes the rotation so later GUI drawing is unaffected.
			GUI.matrix = old;
			 
		}
	
	}
}
