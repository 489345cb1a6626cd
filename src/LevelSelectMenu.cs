/*
 * Drives a two-screen menu drawn with immediate-mode GUI. One screen picks a craft and rider look;
 * the other browses twenty levels and launches the chosen scene. Awake restores the saved craft
 * and rider indices from PlayerPrefs and applies their materials, and Start reads which of levels
 * 3 to 20 are unlocked into per-level flags. OnGUI then runs for every GUI event and switches
 * screens through isSelectJetski and isSelectLevel; JetSkiID, PlayerID and LevelID are the state
 * its buttons change. Launching a level writes the current craft and rider indices back to
 * PlayerPrefs, so Awake can restore them on the next visit.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity adds an AudioSource to the GameObject when this component is attached, and refuses to
/// remove it while the component is present.
/// </summary>
[RequireComponent(typeof(AudioSource))]
[Serializable]
public class LevelSelectMenu : MonoBehaviour
{
	/// <summary>
	/// This sets the first screen. isSelectLevel starts false and OnGUI draws only while one of the
	/// two flags is true, so if this is left false in the inspector, nothing is shown until
	/// something else sets a flag.
	/// </summary>
	public bool isSelectJetski = false;
	/// <summary>
	/// Turned on by the craft screen's forward button and off again by the level screen's back
	/// button. The craft screen also clears it, so the two screens are never both active.
	/// </summary>
	private bool isSelectLevel;
	/// <summary>
	/// Set when a level launch is accepted. It then stays true for the rest of this scene, because
	/// Start is the only place that clears it.
	/// </summary>
	private bool isLoading;
	/// <summary>
	/// Recomputed on every OnGUI pass for the level currently shown, just before the launch buttons
	/// are tested. It is the only gate between a click and Application.LoadLevel.
	/// </summary>
	private bool LevelLocked;
	/// <summary>
	/// The lock flags for levels 3 to 20 all start true. Start clears one only when its PlayerPrefs
	/// key holds exactly 1. Levels 1 and 2 have no flag and are always playable.
	/// </summary>
	private bool Level3_Locked = true;
	private bool Level4_Locked = true;
	private bool Level5_Locked = true;
	private bool Level6_Locked = true;
	private bool Level7_Locked = true;
	private bool Level8_Locked = true;
	private bool Level9_Locked = true;
	private bool Level10_Locked = true;
	private bool Level11_Locked = true;
	private bool Level12_Locked = true;
	private bool Level13_Locked = true;
	private bool Level14_Locked = true;
	private bool Level15_Locked = true;
	private bool Level16_Locked = true;
	private bool Level17_Locked = true;
	private bool Level18_Locked = true;
	private bool Level19_Locked = true;
	private bool Level20_Locked = true;
	/// <summary>
	/// Full-screen background art for each screen. Every clickable area below is an invisible zone
	/// placed over the arrows and labels painted into these textures.
	/// </summary>
	public Texture2D UISelectJetski;
	public Texture2D UISelectLevel;
	public Texture2D UI_Locked;
	public Texture2D Loading;
	/// <summary>
	/// Despite its name, this field is overwritten with one of the three rating textures whenever a
	/// rated level is shown. It then holds the texture of the last rating chosen, not a blank star
	/// image.
	/// </summary>
	public Texture2D Star_Blank;
	public Texture2D Star_One;
	public Texture2D Star_Two;
	public Texture2D Star_Three;
	/// <summary>
	/// Awake reads the renderers of both objects at once, so both must be assigned in the scene
	/// before this component wakes.
	/// </summary>
	public GameObject JetSkiBody;
	public GameObject PlayerBody;
	/// <summary>
	/// A zero-based index, 0 to 4, into JetSkiM1..JetSkiM5. OnGUI wraps it at both ends, and it is
	/// saved on each launch. Awake's array lookup throws for any value outside that range.
	/// </summary>
	private int JetSkiID;
	public Material JetSkiM1;
	public Material JetSkiM2;
	public Material JetSkiM3;
	public Material JetSkiM4;
	public Material JetSkiM5;
	/// <summary>
	/// A zero-based index, 0 to 4, into PlayerBodyM1..PlayerBodyM5. The arrows keep it equal to
	/// JetSkiID through JetSkiSelect; the random button sets it independently.
	/// </summary>
	private int PlayerID;
	public Material PlayerBodyM1;
	public Material PlayerBodyM2;
	public Material PlayerBodyM3;
	public Material PlayerBodyM4;
	public Material PlayerBodyM5;
	/// <summary>
	/// A one-based level number, 1 to 20, unlike the zero-based craft indices. It is not saved, so
	/// every visit starts again at level 1.
	/// </summary>
	private int LevelID = 1;
	/// <summary>
	/// The preview texture drawn in the centre of the level screen. It is reassigned from
	/// Level1..Level20 on each pass to match LevelID.
	/// </summary>
	private Texture2D Level;
	public Texture2D Level1;
	public Texture2D Level2;
	public Texture2D Level3;
	public Texture2D Level4;
	public Texture2D Level5;
	public Texture2D Level6;
	public Texture2D Level7;
	public Texture2D Level8;
	public Texture2D Level9;
	public Texture2D Level10;
	public Texture2D Level11;
	public Texture2D Level12;
	public Texture2D Level13;
	public Texture2D Level14;
	public Texture2D Level15;
	public Texture2D Level16;
	public Texture2D Level17;
	public Texture2D Level18;
	public Texture2D Level19;
	public Texture2D Level20;
	
	public virtual void  Awake()
	{
		// Saved picks are read and shown here, before Start and before any OnGUI. If the keys were
		// never written, GetInt returns 0, which maps to the first craft and rider.
		JetSkiID = PlayerPrefs.GetInt("JetSkiID");
		PlayerID = PlayerPrefs.GetInt("PlayerID");
		// The array literal maps index to material: a saved JetSkiID of 2 picks JetSkiM3. A saved
		// value outside 0 to 4 throws IndexOutOfRangeException, and the scene's own materials stay
		// in place.
		JetSkiBody.gameObject.renderer.material = new Material[] { JetSkiM1, JetSkiM2, JetSkiM3, JetSkiM4, JetSkiM5 }[JetSkiID];
		// PlayerID indexes its own array, so a rider that differs from the craft (as the random
		// button can produce) is restored as saved.
		PlayerBody.gameObject.renderer.material = new Material[] { PlayerBodyM1, PlayerBodyM2, PlayerBodyM3, PlayerBodyM4, PlayerBodyM5 }[PlayerID];
	}
	
	public virtual void  Start()
	{
		// Start resets the preview to level 1 on every scene start, whatever level was launched
		// last.
		LevelID = 1;
		Level = Level1;
		isLoading = false;
		// Time.timeScale and AudioListener.pause are global and survive scene loads. Resetting
		// them here makes the menu run at normal speed with audio on, whatever values they held
		// before this scene started.
		Time.timeScale = 1;
		AudioListener.pause = false;
		// Only a stored value of exactly 1 unlocks a level. A missing key reads as 0 and any other
		// value also leaves the level locked. The flags are read once here, so later changes to
		// these keys are not seen until the scene starts again.
		if (PlayerPrefs.GetInt("Level3_Unlocked") == 1)
		{
			Level3_Locked = false;
		}
		if (PlayerPrefs.GetInt("Level4_Unlocked") == 1)
		{
			Level4_Locked = false;
		}
		if (PlayerPrefs.GetInt("Level5_Unlocked") == 1)
		{
			Level5_Locked = false;
		}
		if (PlayerPrefs.GetInt("Level6_Unlocked") == 1)
		{
			Level6_Locked = false;
		}
		if (PlayerPrefs.GetInt("Level7_Unlocked") == 1)
		{
			Level7_Locked = false;
		}
		if (PlayerPrefs.GetInt("Level8_Unlocked") == 1)
		{
			Level8_Locked = false;
		}
		if (PlayerPrefs.GetInt("Level9_Unlocked") == 1)
		{
			Level9_Locked = false;
		}
		if (PlayerPrefs.GetInt("Level10_Unlocked") == 1)
		{
			Level10_Locked = false;
		}
		if (PlayerPrefs.GetInt("Level11_Unlocked") == 1)
		{
			Level11_Locked = false;
		}
		if (PlayerPrefs.GetInt("Level12_Unlocked") == 1)
		{
			Level12_Locked = false;
		}
		if (PlayerPrefs.GetInt("Level13_Unlocked") == 1)
		{
			Level13_Locked = false;
		}
		if (PlayerPrefs.GetInt("Level14_Unlocked") == 1)
		{
			Level14_Locked = false;
		}
		if (PlayerPrefs.GetInt("Level15_Unlocked") == 1)
		{
			Level15_Locked = false;
		}
		if (PlayerPrefs.GetInt("Level16_Unlocked") == 1)
		{
			Level16_Locked = false;
		}
		if (PlayerPrefs.GetInt("Level17_Unlocked") == 1)
		{
			Level17_Locked = false;
		}
		if (PlayerPrefs.GetInt("Level18_Unlocked") == 1)
		{
			Level18_Locked = false;
		}
		if (PlayerPrefs.GetInt("Level19_Unlocked") == 1)
		{
			Level19_Locked = false;
		}
		if (PlayerPrefs.GetInt("Level20_Unlocked") == 1)
		{
			Level20_Locked = false;
		}
	}
	
	public virtual void  Update()
	{
	}
	
	public virtual void  LevelSelect()
	{
	}
	
	/// <summary>
	/// Applies the craft at JetSkiID and forces the rider to the same index, so the arrows always
	/// give matched pairs. For example, JetSkiID 3 sets PlayerID to 3 and applies JetSkiM4 and
	/// PlayerBodyM4. An index outside 0 to 4 matches no branch and changes nothing.
	/// </summary>
	public virtual void  JetSkiSelect()
	{
		if (JetSkiID == 0)
		{
			PlayerID = 0;
			JetSkiBody.gameObject.renderer.material = JetSkiM1;
			PlayerBody.gameObject.renderer.material = PlayerBodyM1;
			return ;
		}
		if (JetSkiID == 1)
		{
			PlayerID = 1;
			JetSkiBody.gameObject.renderer.material = JetSkiM2;
			PlayerBody.gameObject.renderer.material = PlayerBodyM2;
			return ;
		}
		if (JetSkiID == 2)
		{
			PlayerID = 2;
			JetSkiBody.gameObject.renderer.material = JetSkiM3;
			PlayerBody.gameObject.renderer.material = PlayerBodyM3;
			return ;
		}
		if (JetSkiID == 3)
		{
			PlayerID = 3;
			JetSkiBody.gameObject.renderer.material = JetSkiM4;
			PlayerBody.gameObject.renderer.material = PlayerBodyM4;
			return ;
		}
		if (JetSkiID == 4)
		{
			PlayerID = 4;
			JetSkiBody.gameObject.renderer.material = JetSkiM5;
			PlayerBody.gameObject.renderer.material = PlayerBodyM5;
			return ;
		}
	}
	
	/// <summary>
	/// Runs for each GUI event (layout, repaint, input), so every pass redraws the active screen
	/// and tests its buttons. GUI.Button returns true only in the event that completes a click, so
	/// each handler below runs once per click.
	/// </summary>
	public virtual void  OnGUI()
	{
		// Maps a fixed 1024 by 600 design space onto the screen, so every Rect below is in that
		// space. On a 2048 by 1200 screen each unit covers two pixels; on a different aspect ratio
		// the art stretches unevenly.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f * Screen.width / 1024f, 1f * Screen.height / 600f, 1f));
		if (isSelectJetski)
		{
			// Clearing this on every pass means that, whenever the craft screen is active, the
			// level block below is skipped unless the forward button turns it on in this same
			// pass.
			isSelectLevel = false;
			GUI.DrawTexture(new Rect(0f, 0f, 1024f, 600f), UISelectJetski);
			// Empty content and no style make this an invisible hot zone over the right arrow
			// painted in UISelectJetski. The level screen reuses the same rectangle for its own
			// forward arrow.
			if (GUI.Button(new Rect(886f, 252f, 128f, 97f), GUIContent.none, GUIStyle.none))
			{
				// Moves forward with wrap-around: from 4 the index becomes 5 and is reset to 0, so
				// the five crafts cycle endlessly.
				JetSkiID++;
				if (JetSkiID == 5)
				{
					JetSkiID = 0;
				}
				// Called after the wrap so that JetSkiSelect only ever sees an index from 0 to 4,
				// which it also copies into PlayerID.
				this.JetSkiSelect();
			}
			if (GUI.Button(new Rect(10f, 252f, 128f, 97f), GUIContent.none, GUIStyle.none))
			{
				// Moves backward with wrap-around: from 0 the index becomes -1 and is reset to 4.
				JetSkiID--;
				if (JetSkiID == -1)
				{
					JetSkiID = 4;
				}
				this.JetSkiSelect();
			}
			if (GUI.Button(new Rect(10f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none))
			{
				// With int arguments, Random.Range excludes the upper bound, so both draws give 0
				// to 4. The two draws are independent, so unlike the arrows this can pair, say,
				// craft 1 with rider 3.
				int tempJetSki = UnityEngine.Random.Range(0, 5);
				print("tempJetSki = " + tempJetSki);
				int tempPlayer = UnityEngine.Random.Range(0, 5);
				print("tempPlayer = " + tempPlayer);
				// Exactly one of these five branches matches each draw. Each branch sets the
				// material and the index together, so the saved index always matches what is
				// shown.
				if (tempJetSki == 0)
				{
					JetSkiBody.gameObject.renderer.material = JetSkiM1;
					JetSkiID = 0;
				}
				if (tempJetSki == 1)
				{
					JetSkiBody.gameObject.renderer.material = JetSkiM2;
					JetSkiID = 1;
				}
				if (tempJetSki == 2)
				{
					JetSkiBody.gameObject.renderer.material = JetSkiM3;
					JetSkiID = 2;
				}
				if (tempJetSki == 3)
				{
					JetSkiBody.gameObject.renderer.material = JetSkiM4;
					JetSkiID = 3;
				}
				if (tempJetSki == 4)
				{
					JetSkiBody.gameObject.renderer.material = JetSkiM5;
					JetSkiID = 4;
				}
				if (tempPlayer == 0)
				{
					PlayerBody.gameObject.renderer.material = PlayerBodyM1;
					PlayerID = 0;
				}
				if (tempPlayer == 1)
				{
					PlayerBody.gameObject.renderer.material = PlayerBodyM2;
					PlayerID = 1;
				}
				if (tempPlayer == 2)
				{
					PlayerBody.gameObject.renderer.material = PlayerBodyM3;
					PlayerID = 2;
				}
				if (tempPlayer == 3)
				{
					PlayerBody.gameObject.renderer.material = PlayerBodyM4;
					PlayerID = 3;
				}
				if (tempPlayer == 4)
				{
					PlayerBody.gameObject.renderer.material = PlayerBodyM5;
					PlayerID = 4;
				}
			}
			// This sets isSelectLevel before the level block below is reached, so the level screen
			// is drawn in this same pass rather than on the next event.
			if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none))
			{
				isSelectLevel = true;
				isSelectJetski = false;
			}
		}
		if (isSelectLevel)
		{
			GUI.DrawTexture(new Rect(0f, 0f, 1024f, 600f), UISelectLevel);
			// The preview occupies almost the same rectangle as the invisible launch zone tested
			// in each level block, so clicking the picture itself starts the level.
			GUI.DrawTexture(new Rect(256f, 147f, 512f, 306f), Level);
			// Once a launch is accepted, the loading label replaces nothing; it is drawn on top of
			// the level screen while the scene change is pending.
			if (isLoading)
			{
				GUI.DrawTexture(new Rect(441f, 534f, 141f, 29f), Loading);
			}
			// Hiding the arrow buttons while loading stops LevelID from changing after a launch
			// has been accepted.
			if (!isLoading)
			{
				if (GUI.Button(new Rect(886f, 252f, 128f, 97f), GUIContent.none, GUIStyle.none))
				{
					LevelID++;
					// Wraps 20 to 21 and back to 1, so the list is circular. The upper limit here
					// and the lower wrap below must change if levels are added or removed.
					if (LevelID == 21)
					{
						LevelID = 1;
					}
				}
				if (GUI.Button(new Rect(10f, 252f, 128f, 97f), GUIContent.none, GUIStyle.none))
				{
					LevelID--;
					// Wraps 1 to 0 and round to 20.
					if (LevelID == 0)
					{
						LevelID = 20;
					}
				}
			}
			// Each of the twenty blocks below uses one pattern: set the preview, settle
			// LevelLocked, draw the star rating, then launch on a click. Only the block matching
			// LevelID runs, and levels 1 and 2 skip the lock check.
			if (LevelID == 1)
			{
				Level = Level1;
				LevelLocked = false;
				// The stored rating chooses the texture: 1, 2 or 3 stars. A missing key reads as
				// 0.
				if (PlayerPrefs.GetInt("Level1_Stars") == 1)
				{
					Star_Blank = Star_One;
				}
				if (PlayerPrefs.GetInt("Level1_Stars") == 2)
				{
					Star_Blank = Star_Two;
				}
				if (PlayerPrefs.GetInt("Level1_Stars") == 3)
				{
					Star_Blank = Star_Three;
				}
				// Stars are drawn only for a nonzero rating, so an unplayed or unrated level shows
				// no star strip at all.
				if (PlayerPrefs.GetInt("Level1_Stars") != 0)
				{
					GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
				}
				// Either the bottom-right zone or the preview launches the level. Because ||
				// short-circuits, when the first button reports a click the preview button is not
				// evaluated in that event.
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					// LevelLocked was set a few statements above in this same pass. For levels 1
					// and 2 it is always false, so this check always passes.
					if (!LevelLocked)
					{
						print("Load Level 1");
						isLoading = true;
						// Scene names follow the pattern 03_NN_Level with a two-digit level
						// number. LoadLevel returns, and the PlayerPrefs writes after it still run
						// in this handler.
						Application.LoadLevel("03_01_Level");
						// Saving both indices here is what lets Awake restore the same craft and
						// rider the next time the menu loads.
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			if (LevelID == 2)
			{
				Level = Level2;
				LevelLocked = false;
				if (PlayerPrefs.GetInt("Level2_Stars") == 1)
				{
					Star_Blank = Star_One;
				}
				if (PlayerPrefs.GetInt("Level2_Stars") == 2)
				{
					Star_Blank = Star_Two;
				}
				if (PlayerPrefs.GetInt("Level2_Stars") == 3)
				{
					Star_Blank = Star_Three;
				}
				if (PlayerPrefs.GetInt("Level2_Stars") != 0)
				{
					GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 2");
						isLoading = true;
						Application.LoadLevel("03_02_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			if (LevelID == 3)
			{
				Level = Level3;
				// A locked level keeps its preview, gets the lock overlay drawn over it, and has
				// LevelLocked set so that both launch zones ignore clicks.
				if (Level3_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				// An unlocked level uses the same rating logic as levels 1 and 2, with its own
				// Level3_Stars key.
				if (!Level3_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level3_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level3_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level3_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level3_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				// The launch zones are still tested while the level is locked, so a click is
				// consumed and simply does nothing.
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 3");
						isLoading = true;
						Application.LoadLevel("03_03_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			if (LevelID == 4)
			{
				Level = Level4;
				if (Level4_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				if (!Level4_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level4_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level4_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level4_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level4_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 4");
						isLoading = true;
						Application.LoadLevel("03_04_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			// From here to level 20, every block repeats the level 3 pattern. Only the lock flag,
			// the stars key, the preview texture and the scene number change, and all four must
			// match the LevelID tested here.
			if (LevelID == 5)
			{
				Level = Level5;
				if (Level5_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				if (!Level5_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level5_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level5_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level5_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level5_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 5");
						isLoading = true;
						Application.LoadLevel("03_05_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			if (LevelID == 6)
			{
				Level = Level6;
				if (Level6_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				if (!Level6_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level6_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level6_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level6_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level6_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 6");
						isLoading = true;
						Application.LoadLevel("03_06_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			if (LevelID == 7)
			{
				Level = Level7;
				if (Level7_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				if (!Level7_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level7_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level7_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level7_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level7_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 7");
						isLoading = true;
						Application.LoadLevel("03_07_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			if (LevelID == 8)
			{
				Level = Level8;
				if (Level8_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				if (!Level8_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level8_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level8_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level8_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level8_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 8");
						isLoading = true;
						Application.LoadLevel("03_08_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			if (LevelID == 9)
			{
				Level = Level9;
				if (Level9_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				if (!Level9_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level9_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level9_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level9_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level9_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 9");
						isLoading = true;
						Application.LoadLevel("03_09_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			// The lock flag for level 10 comes from the Level10_Unlocked key read in Start. It is
			// not derived from level 9's rating or lock.
			if (LevelID == 10)
			{
				Level = Level10;
				if (Level10_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				if (!Level10_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level10_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level10_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level10_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level10_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 10");
						isLoading = true;
						Application.LoadLevel("03_10_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			if (LevelID == 11)
			{
				Level = Level11;
				if (Level11_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				if (!Level11_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level11_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level11_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level11_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level11_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 11");
						isLoading = true;
						Application.LoadLevel("03_11_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			if (LevelID == 12)
			{
				Level = Level12;
				if (Level12_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				if (!Level12_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level12_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level12_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level12_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level12_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 12");
						isLoading = true;
						Application.LoadLevel("03_12_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			if (LevelID == 13)
			{
				Level = Level13;
				if (Level13_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				if (!Level13_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level13_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level13_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level13_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level13_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 13");
						isLoading = true;
						Application.LoadLevel("03_13_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			if (LevelID == 14)
			{
				Level = Level14;
				if (Level14_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				if (!Level14_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level14_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level14_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level14_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level14_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 14");
						isLoading = true;
						Application.LoadLevel("03_14_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			// Star keys are read every GUI pass, so a rating written to PlayerPrefs during this
			// scene shows at once, whereas unlock changes wait for Start.
			if (LevelID == 15)
			{
				Level = Level15;
				if (Level15_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				if (!Level15_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level15_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level15_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level15_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level15_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 15");
						isLoading = true;
						Application.LoadLevel("03_15_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			if (LevelID == 16)
			{
				Level = Level16;
				if (Level16_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				if (!Level16_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level16_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level16_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level16_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level16_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 16");
						isLoading = true;
						Application.LoadLevel("03_16_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			if (LevelID == 17)
			{
				Level = Level17;
				if (Level17_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				if (!Level17_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level17_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level17_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level17_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level17_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 17");
						isLoading = true;
						Application.LoadLevel("03_17_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			if (LevelID == 18)
			{
				Level = Level18;
				if (Level18_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				if (!Level18_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level18_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level18_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level18_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level18_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 18");
						isLoading = true;
						Application.LoadLevel("03_18_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			if (LevelID == 19)
			{
				Level = Level19;
				if (Level19_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				if (!Level19_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level19_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level19_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level19_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level19_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 19");
						isLoading = true;
						Application.LoadLevel("03_19_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			// Level 20 is the upper end of the wrap. Another level would need a new lock flag, a
			// key read in Start, a texture field, a block like this one, and new wrap limits in
			// both arrow handlers.
			if (LevelID == 20)
			{
				Level = Level20;
				if (Level20_Locked)
				{
					GUI.DrawTexture(new Rect(256f, 169f, 512f, 271f), UI_Locked);
					LevelLocked = true;
				}
				if (!Level20_Locked)
				{
					LevelLocked = false;
					if (PlayerPrefs.GetInt("Level20_Stars") == 1)
					{
						Star_Blank = Star_One;
					}
					if (PlayerPrefs.GetInt("Level20_Stars") == 2)
					{
						Star_Blank = Star_Two;
					}
					if (PlayerPrefs.GetInt("Level20_Stars") == 3)
					{
						Star_Blank = Star_Three;
					}
					if (PlayerPrefs.GetInt("Level20_Stars") != 0)
					{
						GUI.DrawTexture(new Rect(414f, 365f, 193f, 80f), Star_Blank);
					}
				}
				if (GUI.Button(new Rect(768f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none) || GUI.Button(new Rect(256f, 147f, 512f, 305f), GUIContent.none, GUIStyle.none))
				{
					if (!LevelLocked)
					{
						print("Load Level 20");
						isLoading = true;
						// This is the last level's scene, 03_20_Level. As with every other level,
						// it is saved together with the current craft and rider indices.
						Application.LoadLevel("03_20_Level");
						PlayerPrefs.SetInt("JetSkiID", JetSkiID);
						PlayerPrefs.SetInt("PlayerID", PlayerID);
					}
				}
			}
			// This sets isSelectJetski after the craft block has already run in this pass, so the
			// craft screen appears from the next GUI event. The zone is outside the isLoading
			// check, so it still responds while a level is loading.
			if (GUI.Button(new Rect(10f, 516f, 246f, 64f), GUIContent.none, GUIStyle.none))
			{
				isSelectLevel = false;
				isSelectJetski = true;
			}
		}
	}
}
