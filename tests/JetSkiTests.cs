/*
 * Drives the jet-ski game's scenes through the host with command strings and checks which scene is
 * loaded, which scripts are enabled, body materials, logged lines and what was drawn. Each test
 * loads a scene, fixes the screen size where positions matter, then alternates Run commands with
 * assertions on Host.Scene, Engine.Logged and Engine.Drawn. Click positions are screen pixels, so
 * the course-select tests first set the screen to 1024x600.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The jet-ski game's screens, course select, HUD, steering, camera and water.
public class JetSkiTests : SceneTest
{
	/// <summary>
	/// The craft and rider bodies take a new material to show the current pick, so the material
	/// name of the named object is how these tests read a pick.
	/// </summary>
	static string Material(string body) { return Engine.Find(body).renderer.material.name; }

	[Fact]
	public void LoadingScreenLoadsTheStartScreenAfterOneSecond()
	{
		Host.Load("LoadingScreen");
		// At 0.9 the loading screen must still be up; 0.2 more passes one second, and the start
		// screen must then be loaded and have logged it.
		Run("wait 0.9");
		Assert.Equal("LoadingScreen", Host.Scene);
		Run("wait 0.2");
		Assert.Equal("02_StartScreen", Host.Scene);
		Assert.Contains("02_StartScreen Loaded", Engine.Logged);
	}

	[Fact]
	public void StartScreenSpotsOpenTheSelectionScreensAndPlayOpensTheSplash()
	{
		Host.Load("02_StartScreen");
		// The first spot must open the character screen and switch the start screen off; the 200
		// 150 click before each later spot is expected to lead back to the start screen.
		Run("click 500 640");
		Assert.True(Script<JSRSelectChar>().enabled);
		Assert.False(Script<JSRGameStart>().enabled);
		Run("click 200 150", "click 640 640");
		Assert.True(Script<JSRSelectJetSki>().enabled);
		Run("click 200 150", "click 700 500");
		Assert.True(Script<Splash_Agree>().enabled);
		Assert.False(Script<JSRGameStart>().enabled);
	}

	[Fact]
	public void SelectionScreensCycleOneToFourAndHandOver()
	{
		// The character screen's admin spot, then the craft screen's Play.
		string[][] screens = { new[] { "click 500 640", "click 800 220" }, new[] { "click 640 640", "click 900 640" } };
		foreach (string[] screen in screens)
		{
			Host.Load("02_StartScreen");
			Engine.Logged.Clear();
			// Each screen logs its index: opening shows 1, the right spot steps up and the left
			// spot steps down, wrapping from 1 to 4 and from 4 to 1, which gives 1, 2, 1, 4, 1.
			Run(screen[0], "click 930 320", "click 480 320", "click 480 320", "click 930 320");
			Assert.Equal(new[] { "1", "2", "1", "4", "1" }, Engine.Logged);
			Run(screen[1]);
		}
		// The loop's last handover was the craft screen's Play, so the splash must be on; the
		// character screen's admin spot is then checked from a fresh start screen.
		Assert.True(Script<Splash_Agree>().enabled);
		Host.Load("02_StartScreen");
		Run("click 500 640", "click 800 220");
		Assert.True(Script<AdminPanel>().enabled);
		Assert.False(Script<JSRSelectChar>().enabled);
	}

	[Fact]
	public void CourseSelectSetsTheCraftAndLoadsAnOpenCourseSavingThePicks()
	{
		Host.Load("LevelSelectMenu");
		// Two right-arrow clicks step from the first craft to the third, and both the craft and
		// the rider must show their third material.
		Run("screen 1024 600", "click 950 300", "click 950 300");
		Assert.Equal("JetSkiM3", Material("JetSkiBody"));
		Assert.Equal("PlayerBodyM3", Material("PlayerBody"));
		// The 900 548 spot moves on to course select, whose first picture is Level1; one frame
		// runs so that drawing can be checked.
		Run("click 900 548", "frames 1");
		Assert.True(Drew("texture", "Level1"));
		Run("click 950 300", "frames 1");
		Assert.True(Drew("texture", "Level2"));
		Run("click 500 300");
		Assert.Equal("03_02_Level", Host.Scene);
		// The stored ids count from 0 against the material suffixes, so the third craft is saved
		// as 2, and course 2 loads the scene 03_02_Level.
		Assert.Equal(2, PlayerPrefs.GetInt("JetSkiID"));
		Assert.Equal(2, PlayerPrefs.GetInt("PlayerID"));
		// Awake reads the picks back and shows them.
		Host.Load("LevelSelectMenu");
		Assert.Equal("JetSkiM3", Material("JetSkiBody"));
		Assert.Equal("PlayerBodyM3", Material("PlayerBody"));
		Run("click 950 300");
		Assert.Equal("JetSkiM4", Material("JetSkiBody"));
	}

	[Fact]
	public void CraftAndCourseArrowsWrapAndBackReturns()
	{
		Host.Load("LevelSelectMenu");
		Run("screen 1024 600", "click 70 300");
		// Left from the first craft wraps to JetSkiM5 and right from there back to JetSkiM1;
		// courses wrap the same way between Level1 and Level20.
		Assert.Equal("JetSkiM5", Material("JetSkiBody"));
		Run("click 950 300");
		Assert.Equal("JetSkiM1", Material("JetSkiBody"));
		Run("click 900 548", "click 70 300", "frames 1");
		Assert.True(Drew("texture", "Level20"));
		Run("click 950 300", "frames 1");
		Assert.True(Drew("texture", "Level1"));
		// On course select 100 548 goes back: the craft screen's picture is drawn again and the
		// course screen's is not.
		Run("click 100 548", "frames 1");
		Assert.True(Drew("texture", "UISelectJetski"));
		Assert.False(Drew("texture", "UISelectLevel"));
	}

	[Fact]
	public void RandomPicksTheCraftAndTheRiderApart()
	{
		Host.Load("LevelSelectMenu");
		Run("screen 1024 600", "click 100 548");
		// The random pick logs indexes from 0 and shows each index plus one, so a log of
		// tempJetSki = 2 tempPlayer = 0 must show JetSkiM3 on the craft and PlayerBodyM1 on the
		// rider.
		Match craft = Regex.Match(string.Join(" ", Engine.Logged), "tempJetSki = (\\d) tempPlayer = (\\d)");
		Assert.True(craft.Success);
		Assert.Equal("JetSkiM" + (int.Parse(craft.Groups[1].Value) + 1), Material("JetSkiBody"));
		Assert.Equal("PlayerBodyM" + (int.Parse(craft.Groups[2].Value) + 1), Material("PlayerBody"));
	}

	[Fact]
	public void CoursesFromThreeUpAreLockedUnlessUnlockedAndShowTheirStars()
	{
		// Level1 and Level3 get stars and Level4 gets an unlock key and three stars; Level2 has
		// neither.
		PlayerPrefs.SetInt("Level1_Stars", 2);
		PlayerPrefs.SetInt("Level4_Unlocked", 1);
		PlayerPrefs.SetInt("Level4_Stars", 3);
		PlayerPrefs.SetInt("Level3_Stars", 1);
		Host.Load("LevelSelectMenu");
		Run("screen 1024 600", "click 900 548", "frames 1");
		Assert.True(Drew("texture", "Star_Two"));
		Run("click 950 300", "frames 1");
		// Level2 is open but has no stars; Level3 must draw UI_Locked and no star even though it
		// has one stored.
		Assert.False(Drew("texture", "Star_Two") || Drew("texture", "UI_Locked"));
		Run("click 950 300", "frames 1");
		Assert.True(Drew("texture", "UI_Locked"));
		Assert.False(Drew("texture", "Star_One"));
		Run("click 500 300");
		Assert.Equal("LevelSelectMenu", Host.Scene);
		// Level4 is open only through its unlock key, shows its three stars, and 900 548 loads it
		// as 03_04_Level.
		Run("click 950 300", "frames 1");
		Assert.False(Drew("texture", "UI_Locked"));
		Assert.True(Drew("texture", "Star_Three"));
		Run("click 900 548");
		Assert.Equal("03_04_Level", Host.Scene);
	}

	[Fact]
	public void IntroButtonLoadsTheCourse()
	{
		Host.Load("IntroScreen");
		Run("screen 1024 600", "click 900 550");
		Assert.Equal("03_GamePlay", Host.Scene);
	}

	[Fact]
	public void EndScreenShowsTheBallScoreAndReturnsToTheStartScreen()
	{
		Host.Load("EndScreen");
		// With scoreBall at 7 the end screen must draw 7 as a label.
		Run("set JetSki.scoreBall 7", "screen 1024 600", "frames 1");
		Assert.True(Drew("label", "7"));
		Run("click 900 550");
		Assert.Equal("02_StartScreen", Host.Scene);
	}

	[Fact]
	public void NeedlesFollowHeadingAndSpeedAndDigitsScaleWithTheScreen()
	{
		// The screen is set before the load so that the HUD is laid out for 480x320.
		Run("screen 480 320");
		Host.Load("03_GamePlay");
		Run("set TimerControl.text 42", "set ScoreControl.text 7", "tilt 0.5 0 0", "frames 30");
		Assert.True(JetSki.gameStart);
		// After 30 frames with the timer and score set and a forward tilt, the game must have
		// started, the needle must stand at 90 and the last label must read 60.00.
		Assert.Equal(90, Drawing("texture", "needleTex").rotation, 1);
		Assert.Equal("60.00", Engine.Drawn.FindLast(d => d.kind == "label").text);
		Assert.Equal(new Rect(48, 228, 32, 32), Drawing("texture", "numTextures[7]").rect);
		Assert.Equal(246.4f, Drawing("texture", "numTextures[2]").rect.x, 3);
		Engine.Find("JetSki").transform.eulerAngles = new Vector3(0, 90, 0);
		Run("frames 1");
		// With the craft turned to heading 90, the first red needle must read 90 and the second
		// the opposite, -90.
		Drawing[] needles = Engine.Drawn.FindAll(d => d.text == "needleRedTex").ToArray();
		Assert.Equal(90, needles[0].rotation, 1);
		Assert.Equal(-90, needles[1].rotation, 1);
	}

	[Fact]
	public void TiltRollsTheHandleAndTheCameraKeepsBehindTheCraft()
	{
		Host.Load("03_GamePlay");
		Run("tilt 0.5 0 0", "wait 1");
		// A forward tilt rolls the handle 30 one way (330 is the same angle as -30); touch
		// steering at -1 rolls it 30 the other way.
		Assert.Equal(330, Engine.Find("Handle").transform.eulerAngles.z, 0);
		Transform craft = Engine.Find("JetSki").transform, camera = Engine.Find("Camera").transform;
		// After one second the craft is 5 along z and the camera must sit 5 up and 10 behind; its
		// pitch of 26.57 matches atan(5/10) in degrees.
		Assert.Equal(5, craft.position.z, 1);
		Assert.Equal(new Vector3(0, 5, craft.position.z - 10).ToString(), camera.position.ToString());
		Assert.Equal(26.57f, camera.eulerAngles.x, 1);
		Run("set JetSki.isTouchControl true", "set JetSki.steer -1", "wait 1");
		Assert.Equal(30, Engine.Find("Handle").transform.eulerAngles.z, 0);
	}

	[Fact]
	public void WaterScrollsWithTime()
	{
		Host.Load("03_GamePlay");
		Run("wait 0.5");
		// The offset is half of Time.time wrapped into 0 to 1: at time 0.5 it is 0.25, at time 3
		// it is 0.5.
		Assert.Equal(Time.time * 0.5f % 1, Engine.Find("Water").renderer.material.mainTextureOffset.x, 4);
	}
}
