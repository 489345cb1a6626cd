/*
 * Draws one of two pages chosen by cm. On the menu page, one area starts GamePlayScene and another
 * opens the instructions; on the instructions page, one area returns to the menu. Pressing play
 * sets loading, so a loading image is drawn over the page while Application.LoadLevel runs.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour 
{
	
	public Texture2D MenuTexture;
	public GUIStyle style;
	public Texture2D InstrTexture;
	public Texture2D loadingText;
	
	Rect posPlay = new Rect(635 , 277 , 190 , 107);
	Rect posHow = new Rect(800 , 407 , 200 , 118);
	Rect posSkip = new Rect (446 , 568 , 162 , 145);
	
	ControlMenu cm;
	
	bool loading = false;
	float pbarAng; 
	
	void OnEnable()
	{
		// Each enable starts on the menu page and clears the loading image.
		cm = ControlMenu.Menu;
		this.GetComponent<AdminPanel>().enabled = false;
		this.GetComponent<UserData>().enabled = false;
		this.GetComponent<Splash_Agree>().enabled = false;
		this.GetComponent<GameStart>().enabled = false;
		loading = false;
	}
	void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero , Quaternion.identity , new Vector3(Screen.width * 1.0f / 1024 , Screen.height * 1.0f / 768 , 1));
		switch(cm)
		{
		case ControlMenu.Menu:
			GUI.DrawTexture(new Rect(0, 0, 1024, 768), MenuTexture,ScaleMode.StretchToFill);
			if(GUI.Button(posPlay,GUIContent.none,GUIStyle.none))
			{
				loading = true;
				Application.LoadLevel("GamePlayScene");
			}
			if(GUI.Button(posHow,GUIContent.none,GUIStyle.none))
				cm = ControlMenu.Instr;
			break;
		case ControlMenu.Instr:
			GUI.DrawTexture(new Rect(0, 0, 1024, 768), InstrTexture,ScaleMode.StretchToFill);
			if(GUI.Button(posSkip,GUIContent.none,GUIStyle.none))
				cm = ControlMenu.Menu;
			break;
		}
		
		if(loading)
			GUI.DrawTexture(new Rect(Screen.width/2 + 260 , Screen.height/2 + 250, 160 , 100),loadingText,ScaleMode.StretchToFill);
	}
}
