using UnityEngine;

//For Jet Rally Slalom.
[System.Serializable]
public class EndScreen : MonoBehaviour
{
	//result texture
	public Texture2D endScreen;
	
	//To change the color of text, define this style
	public GUIStyle style;

	public virtual void  OnGUI ()
	{
		// Rects below are in a 1024x600 layout, and this matrix stretches them to the real screen.
		// At 2048x1200 both axes double.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(1.0f * Screen.width / 1024, 1.0f * Screen.height / 600, 1));
		GUI.DrawTexture (new Rect (0, 0, 1024, 600), endScreen);
		//printing ball score on the end screen
		GUI.Label (new Rect (748,275,90,20), "" + JetSki.scoreBall, style);
	
		// back to the start screen
		if (GUI.Button(new Rect (832,534,158,42), string.Empty, GUIStyle.none)) {			
			// The invisible button only lines up with its art because of the scaling matrix above.
			Application.LoadLevel ("02_StartScreen");
			print ("02_StartScreen Loaded");
		}
	}
	
	public virtual void  Main ()
	{
	}
}
