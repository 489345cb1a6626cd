/*
 * Shows a three-entry high score table over a full-screen image and merges the finished game's
 * score into it. Start turns off the UserExperiance component and reads GameManager.score and the
 * static UserData.uName. It then calls Sort, which loads the table from PlayerPrefs, updates it
 * and saves it back. The continue button turns this component off and UserExperiance back on.
 */
using UnityEngine;

[System.Serializable]
public class ScoreSubmit : MonoBehaviour {

	public Texture2D scoreText;
	public GUIStyle style;
	
	private Rect posContinue = new Rect(829,605,161,148 );
	private Rect posName = new Rect(390,	432,238,44);
	private Rect posScore = new Rect(630,	436,100,40);
	
	private int scr;
	private string uname;
	
	private Rect spos = new Rect(714, 307, 94, 36);
	
	public string[] playerName = new string[3];
	public int[] playerScore = new int[3];
	
	public void Start () {
		GetComponent<UserExperiance>().enabled = false;
		scr = GameManager.score;
		uname = UserData.uName;
		Sort();
	}
	
	public void Sort()
	{
		int resComp;
		
		for( int i = 0; i < 3; i++ )
		{
			playerName[i] = PlayerPrefs.GetString("Player"+(i+1));
			playerScore[i] = PlayerPrefs.GetInt("Score"+(i+1));
		}
		
		// CompareScore gives the first slot the new score meets or beats, so a tie ranks above the
		// stored entry. A result of -1 returns before anything is saved.
		resComp = CompareScore();
		if( resComp == -1 )
			return;
		
		string tmpName;
		string nextName = uname;
		int tmpScore;
		int nextScore = scr;
		// Each slot from resComp down takes the carried entry and hands its old one on, so the
		// last entry drops out. With stored scores 50, 30, 10 and scr 40, the table becomes 50,
		// 40, 30.
		for( int i = resComp; i < 3; i++ )
		{
			tmpName = playerName[i];
			playerName[i] = nextName;
			nextName = tmpName;
			
			tmpScore = playerScore[i];
			playerScore[i] = nextScore;
			nextScore = tmpScore;
		}
		
		for( int i = 0; i < 3; i++ )
		{
			PlayerPrefs.SetString("Player"+(i+1), playerName[i]);
			PlayerPrefs.SetInt("Score"+(i+1), playerScore[i]);
		}
	}
	
	public int CompareScore()
	{
		for( int i = 0; i < 3; i++ )
		{
			if( scr >= playerScore[i] )
				return i;
		}
		return -1;
	}
	
	public void OnGUI () {
		
		GUI.matrix=Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1.0f*Screen.width/1024, 1.0f*Screen.height/768, 1.0f));
	
		GUI.DrawTexture(new Rect(0,0, 1024, 768), scoreText, ScaleMode.StretchToFill);
	
		posName.y = 432;
		GUI.Label(posName, playerName[0], style);
		posName.y += 5 + posName.height;
		GUI.Label(posName, playerName[1], style);
		posName.y += 4 + posName.height;
		GUI.Label(posName, playerName[2], style);
		
		posScore.y = 436;
		GUI.Label(posScore, string.Empty+playerScore[0], style);
		posScore.y += 7 + posScore.height;
		GUI.Label(posScore, string.Empty+playerScore[1], style);
		posScore.y += 7 + posScore.height;
		GUI.Label(posScore, string.Empty+playerScore[2], style);
		posScore.y += 7 + posScore.height;
		// The fourth label shows the current score, whether or not it made the table.
		GUI.Label(posScore, string.Empty+scr, style);
		
		if( GUI.Button(posContinue, GUIContent.none, GUIStyle.none) )
		{
			this.enabled = false;
			GetComponent<UserExperiance>().enabled = true;
		}
	}
}
