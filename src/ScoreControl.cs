using UnityEngine;

//Score control for Jet Rally Slalom. 
[System.Serializable]
public class ScoreControl : MonoBehaviour
{
	public string text;
	public Vector2 position = Vector2.zero;
	public Vector2 iPadPosition = Vector2.zero;
	public float sizeScale = 1.0f;
	public Texture2D[] numTextures;
	public Texture2D overLayTexture;
	public bool displayOverLayTexture = false;
	
	public virtual void  Awake ()
	{
		// Runs in Awake, so Start's width-specific y values are applied after this scaling.
		AdjustSize ();
	}
	
	public virtual void  AdjustSize ()
	{
		//when the screen resolution is smaller, the text size follows by getting smaller.
		float resizeRatio = ((float)Screen.width / 960 + (float)Screen.height / 640) / 2.0f;
		// Averages width over 960 and height over 640. 480x320 gives (0.5 + 0.5) / 2 = 0.5.
		// Screens are only shrunk, never enlarged.
		if (resizeRatio < 1.0f) {
			sizeScale *= resizeRatio;
			position *= resizeRatio;
		}
		
		//In case iPad1 is used, the position should be adjusted. changes screen position part.
		//also in screen resolution 1024
		if (SystemInfo.deviceModel=="iPad" || Screen.width == 1024)
		{
			// Replaces position outright, dropping its ratio scaling. sizeScale keeps it.
			position = iPadPosition;
		}
	}
	
	public virtual void  Start ()
	{
		//screen boundary -use when u want the predefined item placed on the bottom
		if (Screen.width == 480) {
			// Start runs after Awake, so on 480- or 960-wide screens this y overrides AdjustSize.
			position.y = 260;
		} else if (Screen.width == 960) {
			position.y = 520;
		}
	}
	
	public virtual void  OnGUI ()
	{
		PrintText ();
	}
	
	public virtual void  Update ()
	{
	}
	
	public virtual void  PrintText ()
	{
		char[] numbers = text.ToCharArray ();
		float x;
		float y;
		
		Rect boardRect;
		Vector2 pos = position;
		
		for (int i = 0; i < numbers.Length; i++) {
			// Every character of text must be a digit, and numTextures needs an entry per digit
			// value. Anything else makes int.Parse throw.
			int value = int.Parse (numbers [i] + "");
			// pos is each digit's bottom-right corner. The next digit moves 70% of this width
			// right, so a 40-wide digit steps 28.
			x = pos.x - numTextures [value].width * sizeScale;
			y = pos.y - numTextures [value].height * sizeScale;
			boardRect = new Rect (x, y, numTextures [value].width * sizeScale, numTextures [value].height * sizeScale);
			GUI.DrawTexture (boardRect, numTextures [value]);
			pos.x += numTextures [value].width * sizeScale * 0.7f;
		}
		
		if (displayOverLayTexture) {
			// The overlay sits 5 left and 2 up from the point after the last digit.
			x = pos.x - overLayTexture.width * sizeScale - 5;
			y = pos.y - overLayTexture.height * sizeScale - 2;
			boardRect = new Rect (x, y, overLayTexture.width * sizeScale, overLayTexture.height * sizeScale); 
	    	GUI.DrawTexture (boardRect, overLayTexture);
		}
		
	}
	
	public virtual void  Main ()
	{
	}
}
