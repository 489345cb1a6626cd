/*
 * Character selection screen built on the same pattern as the start menu: the 1024x768 background
 * is scaled to the screen, invisible buttons swap which component on the GameObject is enabled,
 * and Start and OnEnable switch off the other menu components. The arrow buttons step
 * currentSelection through 1 to 4 with wraparound, and OnGUI uses a counter to cycle a picture
 * from pictureArray.
 */
using UnityEngine;


//Character selection screen.
[System.Serializable]
public class JSRSelectChar : MonoBehaviour
{
	//background image
	public Texture2D startText;
	
	//buttons
	public Texture2D option1;
	public Texture2D option2;
	public Texture2D option3;
	
	//JetSki
	public GameObject hero;
	
	/// <summary>
	/// This is the selected character index, kept in the range 1 to 4 by the arrow handlers.
	/// </summary>
	private int currentSelection = 1;
	
	//characters are animated
	public Texture[] pictureArray;
	
	private Texture picture;
	
	private int delayTime;
	
	private int count;
	
	
	private Rect posAdmin;

	private Rect posHome;
	private Rect posPlay;
	private Rect posSelectJetSki;
	private Rect posShop;
	private Rect posBuyCoins;
	
	private Rect posSelectPrevious;
	private Rect posSelectNext;
	
	//The size and area of buttons is defined.
	//IMPORTANT notice : the field is for 1024*768 screen. be careful when you change the texture body.
	public JSRSelectChar()
    {
    	posAdmin = new Rect(731, 165, 140, 120);
    	posHome = new Rect(30, 43, 416, 231);
    	posPlay = new Rect(845, 573, 131, 150);
		posSelectJetSki = new Rect(445, 573, 131, 150);
		posShop = new Rect(579, 573, 131, 150);
		posBuyCoins = new Rect(712, 573, 131, 150);
		posSelectPrevious = new Rect(445, 273, 80, 100);
		posSelectNext = new Rect(897, 273, 80, 100);
    }
	
	public virtual void  Start ()
	{
		print (currentSelection);
		// Keeps the device screen from dimming while this menu is shown.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		((MainMenu)this.GetComponent (typeof(MainMenu))).enabled = false;
		((JSRSelectJetSki)this.GetComponent (typeof(JSRSelectJetSki))).enabled = false;
		((JSRGameStart)this.GetComponent (typeof(JSRGameStart))).enabled = false;
		((UserData)this.GetComponent (typeof(UserData))).enabled = false;
		
		for (int i = 0; i < 3; i++) {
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
		((JSRGameStart)this.GetComponent (typeof(JSRGameStart))).enabled = false;
		((UserData)this.GetComponent (typeof(UserData))).enabled = false;
	}
	
	public virtual void  Update ()
	{
	}
	
	public virtual void  OnGUI ()
	{	
		
		// The counter counts OnGUI calls, not frames; Unity calls OnGUI once per GUI event, often
		// several times a frame, so the cycle rate depends on how many events arrive.
		delayTime ++;
		
		if (delayTime % 20 == 0) {
			count ++;
		
			// The index wraps at the end of the array; count starts at 0 and is incremented before
			// use, so with three pictures the order is 1, 2, 0, 1.
			if (count == pictureArray.Length) {
					count = 0;
			}
			
			picture = pictureArray [count];
			
			delayTime = 0;
		}
		
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(1.0f * Screen.width / 1024, 1.0f * Screen.height / 768, 1));
		GUI.DrawTexture (new Rect (0, 0, 1024, 768), startText);
		
		// The hidden area near the top right opens AdminPanel.
		if (GUI.Button(posAdmin, GUIContent.none, GUIStyle.none)) {
			this.enabled = false;
			((AdminPanel)this.GetComponent (typeof(AdminPanel))).enabled = true;
		}
		
		if (GUI.Button(posPlay, GUIContent.none, GUIStyle.none)) {
			this.enabled = false;
			((Splash_Agree)this.GetComponent (typeof(Splash_Agree))).enabled = true;
		}
		
		
		if (GUI.Button(posHome, GUIContent.none, GUIStyle.none)) {
			this.enabled = false;
			((JSRGameStart)this.GetComponent (typeof(JSRGameStart))).enabled = true;
		}
		
		// Stepping back from 1 wraps to 4, and stepping forward from 4 wraps to 1 below; each new
		// value is logged.
		if (GUI.Button(posSelectPrevious, GUIContent.none, GUIStyle.none)) {
			currentSelection = currentSelection - 1;
			if (currentSelection < 1) {
				currentSelection = 4;
			}
			print (currentSelection);			
		}
		
		if (GUI.Button(posSelectNext, GUIContent.none, GUIStyle.none)) {
			currentSelection = currentSelection + 1;
			if (currentSelection > 4) {
				currentSelection = 1;
			}
			print (currentSelection);			
		}
	}
	
	public virtual void  Main ()
	{
	}
}
