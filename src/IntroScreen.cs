using UnityEngine;

//instruction screen. user presses the button to get into the game.
[System.Serializable]
public class IntroScreen : MonoBehaviour
{
	//instruction
	public Texture2D introScreen;

	public virtual void  OnGUI ()
	{
		// The layout is 1024x600, scaled to the screen, so the empty button keeps covering the
		// same part of introScreen.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(1.0f * Screen.width / 1024, 1.0f * Screen.height / 600, 1));
		GUI.DrawTexture (new Rect (0, 0, 1024, 600), introScreen);
	
		// start the game
		if (GUI.Button(new Rect (832,534,158,42), string.Empty, GUIStyle.none)) {
			Application.LoadLevel ("03_GamePlay");
			print ("03_GamePlay Loaded");
		}
	}
	
	public virtual void  Main ()
	{
	}
}
