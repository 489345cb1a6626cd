/*
 * Draws one texture across the whole screen, then loads the 02_StartScreen scene once more than a
 * second has passed since Start.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {
	public Texture2D loadingScreen;
	private float timer;
	
	// Use this for initialization
	void Start () {
		timer = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.time - timer > 1) {
			Application.LoadLevel("02_StartScreen");
			print ("02_StartScreen Loaded");
		}
	}
	
	void OnGUI() {
		// Scales GUI units so the 1024x600 rectangle below fills any screen size.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width *1.0f / 1024, Screen.height * 1.0f / 600, 1));
		GUI.DrawTexture(new Rect(0,0,1024, 600), loadingScreen, ScaleMode.StretchToFill);
	}
}
