/*
 * Collects a player's details on a form drawn over a 1024 by 768 canvas: brand, name, age band,
 * mobile number, email with domain, and a toggle. On enable it turns off four other components and
 * resets the form's values. OnGUI draws the inputs each frame and opens one drop-down list at a
 * time through ddlId, ddlPos and ddlMode, which DDL reads. The continue button starts the Validate
 * coroutine, which hands control to MainMenu on success. The entered name is kept in the static
 * uName, where ScoreSubmit reads it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class UserData : MonoBehaviour {

	public Texture2D FormTexture;
	public GUIStyle style;
	public Texture2D progressbar;
	public Texture2D mark;
	public Texture2D unmark;

	public int padding = 0;
	
	private Rect posConti = new Rect(814,617,174,139);
	private Rect posBrandCombo = new Rect(313, 110,398,30 );
	private Rect posBrandText = new Rect(370, 237, 284, 30);
	private Rect posUname = new Rect(313, 343,	239, 32 );
	private Rect posAgeCombo = new Rect(573, 345, 137, 31);
	private Rect posMobile = new Rect(229, 428, 155, 32);
	private Rect posEmail = new Rect(397, 428, 212, 32);
	private Rect posDomainCombo = new Rect(655, 428, 140, 32);
	private Rect posDomainText = new Rect(622, 512, 141, 32);
	private Rect posRadio = new Rect(177, 579, 61, 32);
	
	public string brandComboText = string.Empty;
	public string brandText = string.Empty;
	/// <summary>
	/// Static, so the value outlives this component and other scripts read it without a reference.
	/// OnEnable clears it.
	/// </summary>
	public static string uName = string.Empty;
	public string age;
	public long mobile;
	public string email = string.Empty;
	public string domainComboText = string.Empty;
	public string domainText = string.Empty;
	public bool futRes = false;
	
	private bool validating = false;
	private float pbarAng;
	
	private Texture2D radioText;
	
	public Vector2 scrollViewVect = Vector2.zero;
	
	/// <summary>
	/// ddlId picks the list: 1 is brand, 2 is age and 3 is domain. 0 matches no case in DDL, so no
	/// list is drawn. ddlPos is the list's area, set from the pressed combo.
	/// </summary>
	private bool ddlMode = false;
	public int ddlId;
	public Rect ddlPos;
	public GUIStyle ddlStyle;
	public GUIStyle itemStyle;
	
	public string[] brand = new string[] {"Select", "Other"};
	public string[] agearr = new string[] {"18 to 30", "Above 30"};
	public string[] domain = new string[] {"Select", "yahoo.com", "yahoo.co.in", "gmail.com", "rediff.com", "msn.com"};
	
	public void OnEnable()
	{
		GetComponent<Splash_Agree>().enabled = false;
		GetComponent<MainMenu>().enabled = false;
		GetComponent<AdminPanel>().enabled = false;
		GetComponent<GameStart>().enabled = false;
		
		brandComboText = brand[0];
		brandText = string.Empty;
		uName = string.Empty;
		age = agearr[0];
		mobile = 0;
		email = string.Empty;
		domainComboText = domain[0];
		domainText = string.Empty;
		futRes = false;
		CheckRadio();
		
		validating = false;
	}
	
	/// <summary>
	/// Picks the toggle's texture from futRes. Call it after every change to futRes, or the button
	/// keeps showing the old state.
	/// </summary>
	public void CheckRadio()
	{
		if( futRes )
			radioText = mark;
		else
			radioText = unmark;
	}
	
	

    public void OnGUI () {
    	
    	GUI.skin.settings.cursorColor = Color.black;
		
		//Scale GUI.
		GUI.matrix=Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1.0f*Screen.width/1024, 1.0f*Screen.height/768, 1.0f));
		
    	//Draw form.
    	GUI.DrawTexture(new Rect(0,0, 1024, 768), FormTexture, ScaleMode.StretchToFill);
    	
    	if( GUI.Button(posBrandCombo, brandComboText, style) )
    	{
    		ddlId = 1;
			ddlPos = posBrandCombo;
			// The list opens right under the combo and takes 31 pixels per entry, so the two brand
			// entries give a height of 62.
			ddlPos.y = ddlPos.y + ddlPos.height;
			ddlPos.height = brand.Length * 31;
			ddlMode=true;
    	}
    	
    	// A listed brand other than the first or last entry clears the typed brand, so only one
    	// source holds a value.
    	if( brandComboText != brand[0] && brandComboText != brand[brand.Length-1])
    		brandText = string.Empty;
    	
    	// The text field is hidden while ddlId is 1, since the open brand list covers that area.
    	if( ddlId != 1 )
    		brandText = GUI.TextField(posBrandText, brandText, style);
    	
    	// Typing a brand switches the combo to the last entry, so a typed brand and a picked one
    	// never show together.
    	if( brandText != string.Empty)
    		brandComboText = brand[brand.Length-1];
    	
    	uName = GUI.TextField(posUname, uName, style);
    	
    	if( GUI.Button(posAgeCombo, age.ToString(), style) )
    	{
    		ddlId = 2;
			ddlPos = posAgeCombo;
			ddlPos.y = ddlPos.y + ddlPos.height;
			ddlPos.height = agearr.Length * 31;
			ddlMode=true;
    	}
    	// The field shows mobile.ToString(), so an unset number shows "0", not blank. Input is
    	// capped at 10 characters. Text that fails long.TryParse, such as letters, leaves mobile
    	// unchanged.
    	string mobileText = GUI.TextField(posMobile, mobile.ToString(), 10, style);
    	long parsedMobile;
    	if( mobileText == string.Empty )
    		mobile = 0;
    	else if( long.TryParse(mobileText, out parsedMobile) )
    		mobile = parsedMobile;
    	email = GUI.TextField(posEmail, email, style);
    	
    	if( GUI.Button(posDomainCombo, domainComboText, style) )
    	{
    		ddlId = 3;
			ddlPos = posDomainCombo;
			ddlPos.y = ddlPos.y + ddlPos.height;
			ddlPos.height = domain.Length * 31;
			ddlMode=true;
    	}
    	
    	// Domain works the other way round: picking a listed domain clears the typed one, and
    	// typing resets the combo to its first entry.
    	if( domainComboText != domain[0] )
    		domainText = string.Empty;
		
		if( ddlId != 3 )
    		domainText = GUI.TextField(posDomainText, domainText, style);
    	
    	if( domainText != string.Empty )
    		domainComboText = domain[0];
    	
    	style.alignment = TextAnchor.MiddleCenter;
    	if( GUI.Button(posRadio, radioText, style) )
    	{
    		futRes = !futRes;
    		CheckRadio();
    	}
    	style.alignment = TextAnchor.MiddleLeft;
    	
    	
	    	if( GUI.Button(posConti, GUIContent.none, GUIStyle.none) && !validating )
	    	{
	    		// validating stays true until Validate finishes, so the spinner runs through its
	    		// two second wait and a second press starts no second check.
	    		validating = true;
	    		StartCoroutine(Validate());
	        }
	    	
	    	if( validating )
	    	{
	    		// The spinner sits mid-canvas; the pivot is in screen pixels, the screen's middle.
	    		// The rotation is undone after it so the lists are drawn straight.
	    		Matrix4x4 matrix = GUI.matrix;
	    		GUIUtility.RotateAroundPivot(pbarAng, new Vector2(Screen.width/2, Screen.height/2));
			    GUI.DrawTexture(new Rect(1024/2-25, 768/2-25, 50, 50), progressbar, ScaleMode.StretchToFill);
			    pbarAng += 2.5f;
			    GUI.matrix = matrix;
	    	}
	    	
	    	// Drawn last so the open list sits over the other controls.
	    	if( ddlMode )
				ddlId = DDL(ddlId, ddlPos);
    }
 
	/// <summary>
	/// Draws the list for id inside a scroll view whose visible height is 150 for brand and domain
	/// and 85 for age. It returns 0 once an item is picked, which closes the list; otherwise it
	/// returns id so the list stays open. Each early return ends the group and the scroll view
	/// first, because Unity's GUI needs every Begin matched by an End in the same pass.
	/// </summary>
	public int DDL( int id, Rect pos )
	{
		int i;
		switch( id )
		{
			// For Brand
			case 1:
			scrollViewVect = GUI.BeginScrollView(new Rect(pos.x,pos.y,pos.width,150), scrollViewVect, new Rect(pos.x,pos.y,pos.width-16,pos.height));
			GUI.BeginGroup(new Rect(pos.x,pos.y,pos.width, pos.height), ddlStyle);
			for( i = 0; i < brand.Length; i++ )
			{
				if( i == 17 )
					itemStyle.alignment = TextAnchor.UpperLeft;
				else
					itemStyle.alignment = TextAnchor.MiddleLeft;
				
				if( GUI.Button(new Rect(0, i*31, pos.width, 30), brand[i], itemStyle) )
				{
					brandComboText = brand[i];
					ddlMode = false;
					GUI.EndGroup();
					GUI.EndScrollView();
					
					// To close the DDL.
					return 0;
				}
			}
			GUI.EndGroup();
			GUI.EndScrollView();
			break;
			
			// For Age
			case 2:
			scrollViewVect = GUI.BeginScrollView(new Rect(pos.x,pos.y,pos.width,85), scrollViewVect, new Rect(pos.x,pos.y,pos.width-16,pos.height));
			GUI.BeginGroup(new Rect(pos.x,pos.y,pos.width, pos.height), ddlStyle);
			for( i = 0; i < agearr.Length; i++ )
			{
				if( GUI.Button(new Rect(0, i*31, pos.width, 30), agearr[i], itemStyle) )
				{
					age = agearr[i];
					ddlMode = false;
					GUI.EndGroup();
					GUI.EndScrollView();
					
					// To close the DDL.
					return 0;
				}
			}
			GUI.EndGroup();
			GUI.EndScrollView();
			break;
			
			// For Domain
			case 3:
			scrollViewVect = GUI.BeginScrollView(new Rect(pos.x,pos.y,pos.width,150), scrollViewVect, new Rect(pos.x,pos.y,pos.width-10,pos.height));
			GUI.BeginGroup(new Rect(pos.x,pos.y,pos.width, pos.height), ddlStyle);
			for( i = 0; i < domain.Length; i++ )
			{
				if( GUI.Button(new Rect(0, i*31, pos.width, 30), domain[i], itemStyle) )
				{
					domainComboText = domain[i];
					ddlMode = false;
					GUI.EndGroup();
					GUI.EndScrollView();
					
					// To close the DDL.
					return 0;
				}
			}
			GUI.EndGroup();
			GUI.EndScrollView();
			break;
		}
		
		// For any other click.
		return id;
	}
	
	/// <summary>
	/// Waits two seconds, then checks the fields in order and stops at the first gap, logging its
	/// name and clearing validating so the button works again. A typed brand is needed when the
	/// combo shows its first or last entry, and a mobile of 0 counts as empty. On success it turns
	/// itself off and MainMenu on, and validating stays true until OnEnable clears it.
	/// </summary>
	public IEnumerator Validate()
	{
		yield return new WaitForSeconds(2);
		if( brandComboText == brand[0] || brandComboText == brand[brand.Length-1] )
			if( brandText == string.Empty )
			{
				validating = false;
				Debug.Log("brandText");
				yield break;
			}
		
		if( uName == string.Empty )
		{
			validating = false;
			Debug.Log("uName");
			yield break;
		}
		if( mobile == 0 )
		{
			validating = false;
			Debug.Log("mobile");
			yield break;
		}
		if( email == string.Empty )
		{
			validating = false;
			Debug.Log("email");
			yield break;
		}
		if( domainComboText == "Select" )
			if( domainText == string.Empty )
			{
				validating = false;
				Debug.Log("domainText");
				yield break;
			}
			
		this.enabled = false;
		GetComponent<MainMenu>().enabled = true;
		
	}
	
}
