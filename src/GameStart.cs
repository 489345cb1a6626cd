/*
 * Draws the start screen and routes taps on three invisible areas over the artwork: one opens
 * AdminPanel, one opens Splash_Agree, and the third takes the press. Start keeps the screen awake,
 * switches off the other screen components, and seeds the saved player names and scores.
 */
using UnityEngine;
using System;

public class GameStart : MonoBehaviour 
{
	public Texture2D startText;
	Rect posAdmin = new Rect(731,165, 140 , 120);
	Rect posConti = new Rect(401 , 301 , 225 , 183);
	Rect posSync = new Rect(175,105,135,138);
	
	void Start()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		this.GetComponent<MainMenu>().enabled = false;
		this.GetComponent<Splash_Agree>().enabled = false;
		this.GetComponent<AdminPanel>().enabled = false;
		this.GetComponent<UserData>().enabled = false;
		
		for(int i=0 ; i < 3 ; i++)
		{
			// Keys Player1 to Player3 get the placeholder "name" when missing or empty.
			if(PlayerPrefs.GetString("Player" + (i+1) ) == String.Empty)
				PlayerPrefs.SetString("Player" + (i+1) , "name" );
			// GetInt gives 0 for a missing key, so this stores an explicit 0 for each missing
			// score.
			if(PlayerPrefs.GetInt("Score" + (i+1) ) == 0)
				PlayerPrefs.SetInt("Score" + (i+1) , 0 );
		}
	}
	
	void OnEnable()
	{
		this.GetComponent<MainMenu>().enabled = false;
		this.GetComponent<Splash_Agree>().enabled = false;
		this.GetComponent<AdminPanel>().enabled = false;
		this.GetComponent<UserData>().enabled = false;
	}
	
	void Update()
	{
	}
	
	void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero , Quaternion.identity , new Vector3(Screen.width * 1.0f / 1024 , Screen.height * 1.0f / 768 , 1));
		GUI.DrawTexture(new Rect(0, 0, 1024, 768), startText,ScaleMode.StretchToFill);
		
		if(GUI.Button(posAdmin,GUIContent.none , GUIStyle.none) ) 
		{
			this.enabled = false;
			this.GetComponent<AdminPanel>().enabled = true;
		}
		
		if(GUI.Button(posConti,GUIContent.none,GUIStyle.none))
		{
			this.enabled = false;
			this.GetComponent<Splash_Agree>().enabled = true;
		}
	
		if(GUI.Button(posSync,GUIContent.none,GUIStyle.none))
		{
		}

	}
	
}
