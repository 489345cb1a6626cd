/*
 * Draws the start menu and sends button presses to other screen components on the same GameObject.
 * Start and OnEnable disable the other menu components so only this one draws, and each button
 * disables this component before enabling its target, so one screen is active at a time. Start
 * also fills in the three player name and score entries in PlayerPrefs.
 */
using UnityEngine;

//on Gamestart screen, several buttons exist. 
//users can select character or ski vehicle,
//also user can get new play 
[System.Serializable]
public class JSRGameStart : MonoBehaviour
{
	
	public Texture2D startText;
	private Rect posPlay;
	private Rect posSelectChar;
	private Rect posSelectJetSki;
	private Rect posShop;
	private Rect posBuyCoins;
	
	/// <summary>
	/// These rects are in the 1024x768 reference space that OnGUI scales to the real screen, so
	/// they line up with areas of the background image.
	/// </summary>
	public JSRGameStart()
    {
    	posPlay = new Rect(445, 420, 532, 152);
    	posSelectChar = new Rect(445, 573, 131, 150);
		posSelectJetSki = new Rect(579, 573, 131, 150);
		posShop = new Rect(712, 573, 131, 150);
		posBuyCoins = new Rect(845, 573, 131, 150);
    }
	
	public virtual void  Start ()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		((MainMenu)this.GetComponent (typeof(MainMenu))).enabled = false;
		((JSRSelectJetSki)this.GetComponent (typeof(JSRSelectJetSki))).enabled = false;
		((JSRSelectChar)this.GetComponent (typeof(JSRSelectChar))).enabled = false;
		((UserData)this.GetComponent (typeof(UserData))).enabled = false;
		
		for (int i = 0; i < 3; i++) {
			// A missing or empty name gets the placeholder "name"; a score that reads 0 is written
			// back as 0, which leaves the stored key present.
			if (PlayerPrefs.GetString ("Player" + (i + 1)) == string.Empty) {
				PlayerPrefs.SetString ("Player" + (i + 1), "name");
			}
			
			if (PlayerPrefs.GetInt ("Score" + (i + 1)) == 0) {
				PlayerPrefs.SetInt ("Score" + (i + 1), 0);
			}
		}
	}
	
	public virtual void  OnEnable ()
	{
		((MainMenu)this.GetComponent (typeof(MainMenu))).enabled = false;
		((JSRSelectJetSki)this.GetComponent (typeof(JSRSelectJetSki))).enabled = false;
		((JSRSelectChar)this.GetComponent (typeof(JSRSelectChar))).enabled = false;
		((UserData)this.GetComponent (typeof(UserData))).enabled = false;
	}
	
	public virtual void  Update ()
	{
	}
	
	public virtual void  OnGUI ()
	{
		//Display the containt of GUI texture
		//Main story-line of the game is activated when one form of a button is selected.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(1.0f * Screen.width / 1024, 1.0f * Screen.height / 768, 1));
		GUI.DrawTexture (new Rect (0, 0, 1024, 768), startText);
		
		// The buttons have no content and no style, so they are invisible hit areas over the
		// artwork; a click is handled in the same OnGUI call that draws the button.
		if (GUI.Button(posSelectChar, GUIContent.none, GUIStyle.none)) {
			this.enabled = false;
			((JSRSelectChar)this.GetComponent (typeof(JSRSelectChar))).enabled = true;
		}
		
		if (GUI.Button(posPlay, GUIContent.none, GUIStyle.none)) {
			this.enabled = false;
			((Splash_Agree)this.GetComponent (typeof(Splash_Agree))).enabled = true;
		}

		if (GUI.Button(posSelectJetSki, GUIContent.none, GUIStyle.none)) {
			this.enabled = false;
			((JSRSelectJetSki)this.GetComponent (typeof(JSRSelectJetSki))).enabled = true;
		}
		
	}
	
	public virtual void  Main ()
	{
	}
}
