/*
 * Fades a splash image in and out, then shows two agreement pages in turn. Update flips from
 * fade-in to fade-out once SplashTime seconds have passed since OnEnable, and OnGUI turns that
 * into an alpha and moves cs from Splash to Agree1 when the alpha reaches 0. Agreeing on both
 * pages hands over to UserData; disagreeing on either enables AdminPanel, whose OnEnable switches
 * this component off.
 */
using UnityEngine;

public class Splash_Agree : MonoBehaviour 
{
	
	public Texture2D SplashTexture;
	public Texture2D AgreementOne;
	public Texture2D AgreementTwo;
	public int SplashTime = 3;
	
	Rect posAgree = new Rect(290 , 361 , 162, 150);
	Rect posDisagree = new Rect(591 , 357 , 175 , 138);
	
	float StartTime;
	
	bool FadeIn;
	bool FadeOut;
	
	ControlState cs;
	
	void OnEnable()
	{
		StartTime = Time.time;
		FadeIn = true;
		FadeOut = false;
		cs = ControlState.Splash;
		this.GetComponent<GameStart>().enabled = false;
		this.GetComponent<AdminPanel>().enabled = false;
		this.GetComponent<UserData>().enabled = false;
		this.GetComponent<MainMenu>().enabled = false;
	}
	
	void Update()
	{
		if(Time.time - StartTime >= SplashTime )
		{
			FadeIn = false;
			FadeOut = true;
		}
	}
	
	void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero , Quaternion.identity , new Vector3(Screen.width * 1.0f / 1024 , Screen.height * 1.0f / 768 , 1));
		
		switch(cs)
		{
		case ControlState.Splash:
			if(FadeIn)
			{
				// Lerp clamps its third argument, so the alpha reaches 1 one second after enabling
				// and holds there until the fade-out.
				float a = Mathf.Lerp(0,1,Time.time - StartTime);
				Color temp = GUI.color;
				temp.a = a;
				GUI.color = temp;
			}
			else if(FadeOut)
			{
				// Counts from the end of SplashTime; with SplashTime 3, the alpha falls from 1 at
				// 3 seconds to 0 at 4 seconds.
				float a = Mathf.Lerp(1,0,Time.time - StartTime - SplashTime);
				Color temp = GUI.color;
				temp.a = a;
				GUI.color = temp;
				if(GUI.color.a == 0)
				{
					cs = ControlState.Agree1;
					float b = 1;
					Color tempt = GUI.color;
					tempt.a = b;
					// The alpha goes back to 1 so the agreement pages are drawn opaque.
					GUI.color = tempt;
				}
			}
			GUI.DrawTexture(new Rect(0, 0, 1024, 768), SplashTexture,ScaleMode.StretchToFill);
			break;
			
		case ControlState.Agree1:
			GUI.DrawTexture(new Rect(0, 0, 1024, 768), AgreementOne,ScaleMode.StretchToFill);
			if(GUI.Button(posAgree , GUIContent.none , GUIStyle.none))
				cs = ControlState.Agree2;
			if(GUI.Button(posDisagree , GUIContent.none , GUIStyle.none))
				this.GetComponent<AdminPanel>().enabled = true;
			break;
			
		case ControlState.Agree2:
			GUI.DrawTexture(new Rect(0, 0, 1024, 768), AgreementTwo,ScaleMode.StretchToFill);
			if(GUI.Button(posAgree , GUIContent.none , GUIStyle.none))
			{
				this.enabled = false;
				this.GetComponent<UserData>().enabled = true;
			}
			if(GUI.Button(posDisagree , GUIContent.none , GUIStyle.none))
				this.GetComponent<AdminPanel>().enabled = true;
			break;
		}
		GUI.matrix = Matrix4x4.identity;
	}
}
