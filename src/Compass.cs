using UnityEngine;

//compass for the red ball.
[System.Serializable]
public class Compass : MonoBehaviour
{
	//indicator texture
	public Texture2D needleRedTex;

	/// <summary>
	/// Drawn only while JetSki.gameStart is true. The needle turns by this object's yaw measured
	/// from world forward.
	/// </summary>
	public virtual void  OnGUI ()
	{
		// The GUI matrix is saved before rotating and restored after drawing, so later GUI drawing
		// is not rotated.
		if (JetSki.gameStart == true) {
			// save current matrix
			Matrix4x4 savedMatrix = GUI.matrix;
		
			//rotation
			Vector2 pivotPoint = new Vector2(Screen.width / 12, Screen.height / 2 + Screen.height / 4 + Screen.height / 9);
		
			// depending on the compass
			float rotationAngle = Quaternion.FromToRotation (Vector3.forward, transform.forward).eulerAngles.y;
		
			// Rotate GUI
			GUIUtility.RotateAroundPivot (rotationAngle, pivotPoint);
		
			// draw the compass
			GUI.DrawTexture (new Rect(pivotPoint.x, pivotPoint.y - needleRedTex.height / 3, needleRedTex.width * Screen.width / 1000, needleRedTex.height * Screen.height / 1000), needleRedTex);
		
			// restore the saved matrix
			GUI.matrix = savedMatrix;
		}
	}
	
	public virtual void  Main ()
	{
	}
}
