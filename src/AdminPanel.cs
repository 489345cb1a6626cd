/*
 * Shows a data-entry form over a 1024x768 backdrop, checks it, and on success hands control to
 * GameStart. OnEnable switches off the sibling screen components and fills the fields with today's
 * date, the current time and blanks. OnGUI redraws and reads every field on each call, and opens a
 * drop-down list by setting ddlId, ddlPos and ddlMode. While ddlMode is set, DDL draws that list
 * last and, once an item is picked, writes it to its field and returns 0 into ddlId. The submit
 * area starts the Validate coroutine, which waits, checks the fields in order, and either stops on
 * the first blank one or switches screens.
 */
using UnityEngine;
using System;
using System.Collections;

public class AdminPanel : MonoBehaviour {
	
	public GUIStyle style;
	public Texture2D FormTexture;
	public Texture2D progressbar;
	
	public string dateText = String.Empty;
	public string cityComboText = String.Empty;
	public string cityText = String.Empty;
	public string wdName = String.Empty;
	public string outletName = String.Empty;
	public string location = String.Empty;
	public string outletAdd = String.Empty;
	public string outletContact = String.Empty;
	/// <summary>
	/// Bound to a text box through ParseBox, so 0 stands for an emptied box, and Validate rejects
	/// it.
	/// </summary>
	public long outletNumber;
	public string mrName = String.Empty;
	public string srName = String.Empty;
	
	public int InTimeHH = 0;
	public int InTimeMM = 0;
	public string InTimeTT;
	public int OutTimeHH = 0;
	public int OutTimeMM = 0;
	public string OutTimeTT;
	public string DeviceNo = String.Empty;
	
	DateTime date;
	DateTime timeIn;
	DateTime timeOut;
	
	Vector2 scrollViewVect = Vector2.zero;
	bool validating;
	
	float pbarAng = 0;
	int s = 0;
	
	bool ddlMode = false;
	/// <summary>
	/// Names the open list: 2 is the cities, 3 the in-time AM/PM, 4 the out-time AM/PM; DDL sets it
	/// back to 0 when an item is picked.
	/// </summary>
	public int ddlId;
	public Rect ddlPos;
	public GUIStyle ddlStyle;
	public GUIStyle itemStyle;
	
	private string[] tt = {
		"AM" , "PM"
	};
	
	/// <summary>
	/// Entry 0 is the placeholder; Validate compares against the literal "Select", so the two must
	/// stay equal.
	/// </summary>
	public string[] city = {
		"Select",
		"Ahmedabad" , "Banglore" , "Bombay" ,
		"Chennai" , "Delhi" , "Kolkata" ,
		"Pune" , "Surat"
	};
	
	void OnEnable()
	{
		// Each screen component switches the others off when it is enabled, so only the newest one
		// draws.
		this.GetComponent<Splash_Agree>().enabled = false;
		this.GetComponent<MainMenu>().enabled = false;
		this.GetComponent<UserData>().enabled = false;
		this.GetComponent<GameStart>().enabled = false;
		validating = false;
		ddlMode = false;
		date = DateTime.Today;
		timeIn = System.DateTime.Now;
		timeOut = System.DateTime.Now;
		// Day/month/year without zero padding, so single-digit days and months stay one digit.
		dateText = date.Day.ToString() + "/" + date.Month.ToString() + "/" + date.Year.ToString();
		cityComboText = city[0];
		cityText = String.Empty;
		wdName = String.Empty;
		outletName = String.Empty;
		location = String.Empty;
		outletAdd = String.Empty;
		outletContact = String.Empty;
		outletNumber = 0;
		mrName = String.Empty;
		srName = String.Empty;
		// The hour boxes are in 12-hour form (1-12), to go with the AM/PM pickers beside them.
		InTimeHH = (timeIn.Hour + 11) % 12 + 1;
		InTimeMM = timeIn.Minute;
		InTimeTT = timeIn.ToString("tt");
		// Worked case: hour 0 gives (0+11)%12+1 = 12, hour 13 gives 24%12+1 = 1, and hour 12 stays
		// 12.
		OutTimeHH = (timeOut.Hour + 11) % 12 + 1;
		OutTimeMM = timeOut.Minute;
		OutTimeTT = timeOut.ToString("tt");
		DeviceNo = String.Empty; 
	}
	
	void Update()
	{
	}
	
	void OnGUI()
	{
		GUI.skin.settings.cursorColor = Color.black;
		// All rects below are on a fixed 1024x768 canvas; this matrix stretches it to the real
		// screen, so a 2048x1536 screen doubles every rect.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero , Quaternion.identity , new Vector3(Screen.width * 1.0f / 1024 , Screen.height * 1.0f / 768 , 1));
		GUI.DrawTexture(new Rect(0, 0, 1024, 768), FormTexture,ScaleMode.StretchToFill);
		
		dateText = GUI.TextField(new Rect(419 ,36,250,30),dateText,style);
		
		if(GUI.Button(new Rect(419,80,250,30),cityComboText,style))
		{
			ddlId = 2;
			// Nine cities at 31 units each give a list height of 279; DDL shows it through a
			// 150-unit scroll window.
			ddlPos = new Rect(419,110,250,city.Length * 31);
			ddlMode = true;
		}		
		// Choosing a listed city clears the typed one, and typing a city below resets the choice
		// to the placeholder, so at most one of the two holds a value.
		if(cityComboText != city[0])
			cityText = String.Empty;
	
		// While the city list is open, these three boxes are not drawn; the list, from y 110 down
		// to 260, covers them.
		if(ddlId != 2)
		{
		// City
		cityText = GUI.TextField(new Rect(419 ,129,250,30),cityText,style);
		if(cityText != String.Empty)
			cityComboText = city[0];
			
		wdName = GUI.TextField(new Rect(419,174,250,30),wdName,style);
		
		outletName = GUI.TextField(new Rect(419,222,250,30),outletName,style);
		}
		
		location = GUI.TextField(new Rect(419,268,250,30),location,style);
		
		outletAdd = GUI.TextField(new Rect(419,315,250,30),outletAdd,style);
		
		//contact person
		outletContact = GUI.TextField(new Rect(419,363,250,30),outletContact,style);
		
		//number
		outletNumber = ParseBox(GUI.TextField(new Rect(419,414,250,30),outletNumber.ToString(),style), outletNumber);
		
		//mrName
		mrName = GUI.TextField(new Rect(419,461,250,30),mrName,style);
		
		//srName
		srName = GUI.TextField(new Rect(419,508,250,30),srName,style);
		
		
		// InTime
		InTimeHH = (int)ParseBox(GUI.TextField(new Rect(419,570,60,30),InTimeHH.ToString(),2,style), InTimeHH);
		// Each time box is limited to two characters, so the parsed long always fits the cast to
		// int.
		InTimeMM = (int)ParseBox(GUI.TextField(new Rect(503,570,60,30),InTimeMM.ToString(),2,style), InTimeMM);
		
		if(GUI.Button(new Rect (587,570,83,30),InTimeTT,style) ) 
		{
			ddlId = 3;
			ddlPos = new Rect(587,600,83,tt.Length * 31);
			ddlMode = true;
		}
		
		// OutTime
		OutTimeHH = (int)ParseBox(GUI.TextField(new Rect(419,627,60,30),OutTimeHH.ToString(),2,style), OutTimeHH);
		OutTimeMM = (int)ParseBox(GUI.TextField(new Rect(503,627,60,30),OutTimeMM.ToString(),2,style), OutTimeMM);
		// The in-time AM/PM list spans y 600 to 662 and would cover this button, so the button is
		// hidden while that list is open.
		if(ddlId != 3 )
		{
		if(GUI.Button(new Rect (587,627,83,30),OutTimeTT,style) ) 
		{
			ddlId = 4;
			ddlPos = new Rect(587,657,83,tt.Length * 31);
			ddlMode = true;
		}
		}
		
		// Device No
		DeviceNo = GUI.TextField(new Rect(419,677,250,30),DeviceNo,style);
	
		// Invisible hit area over the submit artwork in the form texture.
		// A press while validating is taken but starts no second check.
		if(GUI.Button(new Rect(869,649,122,107),GUIContent.none,GUIStyle.none) && !validating)
		{
			// Set before the coroutine starts, so the spinner shows from the next call on;
			// Validate clears it on any failed check.
			validating = true;
			StartCoroutine(Validate());
		}
		
		if(validating)
		{
			// The spinner sits mid-canvas; the pivot is in screen pixels, the screen's middle. The
			// rotation is undone after it so the lists are drawn straight.
			Matrix4x4 matrix = GUI.matrix;
			GUIUtility.RotateAroundPivot(pbarAng,new Vector2(Screen.width/2, Screen.height/2));
			GUI.DrawTexture(new Rect (1024/2 -25 , 768/2-25,50,50),progressbar,ScaleMode.StretchToFill);
			// Grows 2.5 degrees on each OnGUI call; OnGUI runs once per GUI event, so the spin
			// rate follows the event count, not time.
			pbarAng += 2.5f;
			GUI.matrix = matrix;
		}	
		// Drawn last, so the open list paints over the form fields.
		if(ddlMode)
			ddlId = DDL(ddlId,ddlPos);
	}
	
	/// <summary>
	/// Draws the list for id inside pos and returns id to keep it open, or 0 once an item is
	/// picked; id 1 and any unknown id draw nothing and keep the id.
	/// </summary>
	public int DDL(int id , Rect pos)
	{
		switch(id)
		{
			case 1:
				break;
				
			case 2:
				// The content rect is pos.height tall and 16 units narrower for the scrollbar, so
				// only 150 units of the list show at once.
				scrollViewVect = GUI.BeginScrollView(new Rect(pos.x ,pos.y,pos.width,150),scrollViewVect,new Rect(pos.x,pos.y,pos.width - 16,pos.height));
				GUI.BeginGroup(new Rect(pos.x,pos.y,pos.width,pos.height),ddlStyle);
				for(int i=0;i<city.Length;i++)
				{
					if(GUI.Button(new Rect (0, i * 31 , pos.width , 30) ,city[i],itemStyle))
					{
						cityComboText = city[i];
						ddlMode = false;
						// The group and scroll view are closed before the early return, since
						// every Begin call needs its End in the same OnGUI pass.
						GUI.EndGroup();
						GUI.EndScrollView();
						return 0;
					}
				}
				GUI.EndGroup();
				GUI.EndScrollView();
				break;
			case 3:
				GUI.BeginGroup(pos,ddlStyle);
				for(int i = 0 ; i<tt.Length ; i++)
				{
					if(GUI.Button(new Rect(0 , i * 31 , pos.width , 30),tt[i],itemStyle))
					{
						InTimeTT = tt[i];
						ddlMode = false;
						GUI.EndGroup();
						return 0;
					}
				}
				GUI.EndGroup();
				break;
			case 4:
				GUI.BeginGroup(pos,ddlStyle);
				for(int i = 0 ; i<tt.Length ; i++)
				{
					if(GUI.Button(new Rect(0 , i * 31 , pos.width , 30),tt[i],itemStyle))
					{
						OutTimeTT = tt[i];
						ddlMode = false;
						GUI.EndGroup();
						return 0;
					}
				}
				GUI.EndGroup();
				break;		
		}
		return id;
	}
	
	// An emptied box reads as 0; text that is not a number leaves the value as it was.
	long ParseBox(string text, long value)
	{
		long parsed;
		if(text == String.Empty)
			return 0;
		// For example, "12a" fails to parse and returns the old 12, so the box shows 12 again on
		// the next call.
		return long.TryParse(text, out parsed) ? parsed : value;
	}
	
	public IEnumerator Validate()
	{
		// The two-second wait keeps the spinner on screen before any check runs.
		yield return new WaitForSeconds(2);
		
		// Checks run in form order and stop at the first blank field, which is logged by its field
		// name; mrName, srName and the times are not checked.
		if(dateText == String.Empty)
		{
			validating = false;
			Debug.Log("date");
			yield break;
		}
		if( cityComboText == "Select" && cityText == String.Empty)
		{
			validating = false;
			Debug.Log("cityText");
			yield break;
		}
		if( wdName == String.Empty)
		{
			validating = false;
			Debug.Log("wdName");
			yield break;
		}
		if(  outletName == String.Empty)
		{
			validating = false;
			Debug.Log("outletName");
			yield break;
		}
		if(  location == String.Empty)
		{
			validating = false;
			Debug.Log("location");
			yield break;
		}
		if(outletAdd == String.Empty)
		{
			validating = false;
			Debug.Log("outletAdd");
			yield break;
		}
		if(outletContact == String.Empty)
		{
			validating = false;
			Debug.Log("outletContact");
			yield break;
		}
		if(outletNumber == 0)
		{
			validating = false;
			Debug.Log("outletNumber");
			yield break;
		}
		
		if(DeviceNo == String.Empty)
		{
			validating = false;
			Debug.Log("Device");
			yield break;
		}
		// validating is left true here; OnEnable clears it the next time the form opens.
		this.enabled = false;
		this.GetComponent<GameStart>().enabled = true;
		yield break;

	}
}	
