/*
 * Runs a countdown round of GameTime seconds, keeps a static score shared across instances, and
 * draws the HUD with immediate-mode GUI. Update measures elapsed time from timer and, once it
 * exceeds GameTime, marks the game over and sends StopGame to this object's components on every
 * frame after that. OnGUI draws the score and remaining time as digit textures through PrintText,
 * scaled from a 1024x768 layout. Clicking the game-over image hands control to ScoreSubmit, and
 * the reset button, shown only while boatOut is set, restarts the round.
 */
using System;
using UnityEngine;

[Serializable]
public class GameManager : MonoBehaviour
{
	public float GameTime;

	public string timertext;

	public float sizeScale;

	public Texture2D[] scoreTextures;

	public Texture2D[] timerTextures;

	public Texture2D brickText;

	public Texture2D overText;

	public Texture2D ResetTexture;

	public GUIStyle style;

	[NonSerialized]
	public static bool boatOut;

	[NonSerialized]
	public static int score;

	private float timer;

	private bool gameOver;

	private Rect windowRect;

    public GameManager()
    {
        GameTime = 60;
        sizeScale = 1f;
        windowRect = new Rect(100, 10, 100, 100);
    }

	public virtual void Start()
	{
		score = 0;
		timer = Time.time;
		gameOver = false;
		boatOut = false;
	}

	public virtual void Update()
	{
		if (Time.time - timer > GameTime)
		{
			gameOver = true;
			gameObject.SendMessage("StopGame");
		}
		// Rounded elapsed seconds are subtracted, for example 60 - Round(12.6) gives "47".
		timertext = (GameTime - Mathf.Round(Time.time - timer)).ToString();
	}

	public virtual void UpdateScore()
	{
		score += 100;
	}

	public virtual void OnGUI()
	{
        int width = 900; // Texture width
        int height = 500; // Texture height
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f * Screen.width / 1024, 1f * Screen.height / 768, 1f)); //Sets up the matrix with the new scale values.
		GUI.DrawTexture(new Rect(0, 0, 64, 64), brickText, ScaleMode.StretchToFill);
		if (gameOver)
		{
			GUI.DrawTexture(new Rect((1024 - width) / 2, (768 - height) / 2, width, height), overText, ScaleMode.StretchToFill);
			if (GUI.Button(new Rect((1024 - width) / 2, (768 - height) / 2, width, height), GUIContent.none, GUIStyle.none))
			{
				enabled = false;
				// GetComponent looks only on this GameObject, so ScoreSubmit must sit beside
				// GameManager.
				GetComponent<ScoreSubmit>().enabled = true;
			}
		}
		else
		{
			PrintText(timertext, new Vector2(960, 55), timerTextures);
		}
		// Restarting the timer restarts the countdown from GameTime, also after the game is over.
		if (boatOut && GUI.Button(new Rect(0, 600, 300, 150), ResetTexture, style))
		{
			score = 0;
			timer = Time.time;
			gameOver = false;
			gameObject.SendMessage("Reset", SendMessageOptions.DontRequireReceiver);
		}
		PrintText(score.ToString(), new Vector2(120, 55), scoreTextures);
	}

	public virtual void PrintText(string str, Vector2 pos, Texture2D[] texture)
	{
		char[] chars = str.ToCharArray();
		float x = default(float);
		float y = default(float);
		Rect rect = default(Rect);
		for (int i = 0; i <= chars.Length-1; i++)
		{
			int digit = int.Parse(string.Empty + chars[i]);
			// Each digit's bottom-right corner is placed at pos, then pos.x moves on by 85% of the
			// glyph width, so neighbouring digits overlap a little.
			x = pos.x - texture[digit].width * sizeScale;
			y = pos.y - texture[digit].height * sizeScale;
			rect = new Rect(x, y, texture[digit].width * sizeScale, texture[digit].height * sizeScale);
			GUI.DrawTexture(rect, texture[digit]);
			pos.x += texture[digit].width * sizeScale * 0.85f;
		}
	}

	public virtual void Main()
	{
	}
}
