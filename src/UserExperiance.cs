/*
 * Runs a short feedback form over a 1024 by 768 canvas: a phrase picked from a drop-down and two
 * ratings, each a row of four buttons. Each rating choice is stored both as an index and as the
 * matching text in ratePack or rateExp. The submit button starts Validate, which waits two seconds
 * and loads the scene "StartScene" once a phrase and both ratings are set. ScoreSubmit enables
 * this component when its continue button is pressed.
 */
using UnityEngine;
using System;
using System.Collections;


[System.Serializable]
public class UserExperiance : MonoBehaviour {

	public Texture2D FormTexture;
	public GUIStyle style;
	public Texture2D progressbar;
	public Texture2D checkmark;
	public Texture2D unmark;
	
	private Rect posSubmit = new Rect(829, 605, 160, 148);
	
	private Rect posCombo = new Rect(312, 118, 400, 30);
	
	private Rect posRate = new Rect(310, 245, 25, 25);
	private Rect posExp = new Rect(310, 467, 25, 25);
	
	public string phrase = string.Empty;
	/// <summary>
	/// ratePack and rateExp hold "none" until a rating button is pressed, and Validate reads that
	/// word as no answer.
	/// </summary>
	public string ratePack = "none";
	public string rateExp = "none";
	
	private bool ddlMode = false;
	public int ddlId;
	public Rect ddlPos;
	public GUIStyle ddlStyle;
	public GUIStyle itemStyle;
	
	private string[] phrasearr = new string[] {"Select", "Smoother than the smoothest", "Taste of the century", "Smooth and subtle", "Smooth talker", "Smooth sailor"};
	
	private string[] ratings = new string[] {"Not Good", "Avarage", "Good", "Exellent"};
	
	private int irate = 2;
	private int iexpe = 2;
	
	private Texture2D[] rate = new Texture2D[4];
	private Texture2D[] expe = new Texture2D[4];
	
	private bool validating = false;
	private float pbarAng;
	
    	
    	/// <summary>
    	/// Resets the phrase and both rating texts, but not the checkmark textures or irate and
    	/// iexpe.
    	/// </summary>
    	public void OnEnable()
    	{
    		validating = false;
    
    		ratePack = "none";
    		rateExp = "none";
    		
    		phrase = phrasearr[0];
    	}
    
    
    public void OnGUI () {
    	
    	//Scale GUI.
		GUI.matrix=Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1.0f*Screen.width/1024, 1.0f*Screen.height/768, 1.0f));
    	
    	
    	GUI.DrawTexture(new Rect(0,0, 1024, 768), FormTexture, ScaleMode.StretchToFill);
    	
    	//Draw Combo.
    	if( GUI.Button(posCombo, phrase, style))
    	{
    		ddlId = 1;
			ddlPos = posCombo;
			ddlPos.y = ddlPos.y + posCombo.height;
			ddlPos.height = phrasearr.Length * 31;
			ddlMode=true;
    	}
    	
    	
    	
    	
		// The row position is reset each frame because each button moves it down by 35 pixels,
		// which puts the buttons at y 245, 280, 315 and 350.
		posRate.y = 245;
		
    	if( GUI.Button(posRate, rate[0]) )
    	{
			// Each button marks its own slot and clears the other three, so only one checkmark
			// shows per row.
			rate[0] = checkmark;
			rate[1] = null;
			rate[2] = null;
			rate[3] = null;
			irate = 0;
			ratePack = ratings[irate];
    	}
    	
    	posRate.y += posRate.height + 10;
		
		if( GUI.Button(posRate, rate[1]) )
    	{
			rate[0] = null;
			rate[1] = checkmark;
			rate[2] = null;
			rate[3] = null;
			irate = 1;
			ratePack = ratings[irate];
    	}
    	
    	posRate.y += posRate.height + 10;
		
		if( GUI.Button(posRate, rate[2 ]) )
    	{
			rate[0] = null;
			rate[1] = null;
			rate[2] = checkmark;
			rate[3] = null;
			irate = 2;
			ratePack = ratings[irate];
    	}
    	
    	posRate.y += posRate.height + 10;
		
		if( GUI.Button(posRate, rate[3]) )
    	{
			rate[0] = null;
			rate[1] = null;
			rate[2] = null;
			rate[3] = checkmark;
			irate = 3;
			ratePack = ratings[irate];
    	}
    	
    	
    	
    	// Same layout from y 467, giving rows at 467, 502, 537 and 572.
    	posExp.y = 467;
    	
		if( GUI.Button(posExp, expe[0]) )
    	{
			expe[0] = checkmark;
			expe[1] = null;
			expe[2] = null;
			expe[3] = null;
			iexpe = 0;
			rateExp = ratings[iexpe];
    	}
    	
    	posExp.y += posExp.height + 10;
		
		if( GUI.Button(posExp, expe[1]) )
    	{
			expe[0] = null;
			expe[1] = checkmark;
			expe[2] = null;
			expe[3] = null;
			iexpe = 1;
			rateExp = ratings[iexpe];
    	}
    	
    	posExp.y += posExp.height + 10;
		
		if( GUI.Button(posExp, expe[2]) )
    	{
			expe[0] = null;
			expe[1] = null;
			expe[2] = checkmark;
			expe[3] = null;
			iexpe = 2;
			rateExp = ratings[iexpe];
    	}
    	
    	posExp.y += posExp.height + 10;
		
		if( GUI.Button(posExp, expe[3]) )
    	{
			expe[0] = null;
			expe[1] = null;
			expe[2] = null;
			expe[3] = checkmark;
			iexpe = 3;
			rateExp = ratings[iexpe];
    	}
    	
    	
    	
    	
    	
    	
    	if( GUI.Button(posSubmit, GUIContent.none, GUIStyle.none) && !validating )
    	{
    		validating = true;
    		StartCoroutine(Validate());
        }
    	
    	if( validating )
    	{
    		Matrix4x4 matrix = GUI.matrix;
    		GUIUtility.RotateAroundPivot(pbarAng, new Vector2(Screen.width/2, Screen.height/2));
		    GUI.DrawTexture(new Rect(1024/2-25, 768/2-25, 50, 50), progressbar, ScaleMode.ScaleToFit);
		    pbarAng += 2.5f;
		    GUI.matrix = matrix;
    	}
		
		
		if( ddlMode )
			ddlId = DDL(ddlId, ddlPos);
		
		// The matrix goes back to identity so later GUI drawing this frame starts unscaled.
		GUI.matrix=Matrix4x4.identity;
    }
	/// <summary>
	/// Draws the phrase list as a group under the combo, with no scroll view. It returns 0 after a
	/// pick to close the list, or id to keep it open. The group is ended before the early return to
	/// keep Begin and End matched.
	/// </summary>
	public int DDL( int id, Rect pos )
	{
		int i;
		switch( id )
		{
			case 1:
			GUI.BeginGroup(pos, ddlStyle);
			for( i = 0; i < phrasearr.Length; i++ )
			{
				if( GUI.Button(new Rect(0, i*31, pos.width, 30), phrasearr[i], itemStyle) )
				{
					phrase = phrasearr[i];
					ddlMode = false;
					GUI.EndGroup();
					
					// To close the DDL.
					return 0;
				}
			}
			GUI.EndGroup();
			break;
			
		}
		
		// For any other click.
		return id;
	}
	
	/// <summary>
	/// Stops silently at the first unset answer and only clears validating, so Submit can be
	/// pressed again.
	/// </summary>
	public IEnumerator Validate()
	{
		yield return new WaitForSeconds(2);
		if( phrase == "Select" )
		{
			validating = false;
			yield break;
		}
		if( ratePack == "none" )
		{
			validating = false;
			yield break;
		}
		if( rateExp == "none" )
		{
			validating = false;
			yield break;
		}
		Application.LoadLevel("StartScene");
	}
    
}
