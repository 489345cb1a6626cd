/*
 * Runs the kiosk's StartScene screens by clicking their hot spots: the start screen, the admin
 * form, the splash with its two agreements, the registration form and the menu. Forms are
 * submitted at 900 700 and checked about two seconds later, since the first empty field is logged
 * only after that delay; with every field filled nothing is logged and the next screen's script is
 * enabled. OpenRegistration walks through the start screen, the splash and both agreements so that
 * form tests begin on registration.
 */
using System;
using UnityEngine;
using Xunit;

// The kiosk's screens in StartScene, clicked at their hot spots on a 1024x768 screen.
public class KioskTests : SceneTest
{
	/// <summary>
	/// Continue opens the splash, the 4.1 wait outlasts its fade, and the two agree clicks accept
	/// both agreements.
	/// </summary>
	static void OpenRegistration()
	{
		Host.Load("StartScene");
		Run("click 500 400", "wait 4.1", "click 350 400", "click 350 400");
	}

	[Fact]
	public void StartScreenSeedsTheTableAndContinueOpensTheSplash()
	{
		Host.Load("StartScene");
		Run("frames 1");
		// After one frame the screen must never sleep and the three table rows must be seeded; the
		// scores are looked for in the prefs file text because a missing key would also read as 0.
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		for (int i = 1; i <= 3; i++)
		{
			Assert.Equal("name", PlayerPrefs.GetString("Player" + i));
			Assert.Contains("int\tScore" + i + "\t0", System.IO.File.ReadAllText(Engine.PrefsFile));
		}
		Run("click 200 150");
		Assert.True(Script<GameStart>().enabled);
		Run("click 500 400");
		Assert.False(Script<GameStart>().enabled);
		Assert.True(Script<Splash_Agree>().enabled);
		Assert.True(Drew("texture", "SplashTexture"));
	}

	[Fact]
	public void AdminFormLogsItsFirstEmptyFieldAfterTwoSecondsThenHandsOverToTheStartScreen()
	{
		Host.Load("StartScene");
		Run("click 800 220");
		Assert.True(Script<AdminPanel>().enabled);
		DateTime today = DateTime.Today;
		// The date field must be prefilled as day/month/year without leading zeros, built here the
		// same way.
		Assert.True(Drew("field", today.Day + "/" + today.Month + "/" + today.Year));
		string[] fields = { "cityText", "wdName", "outletName", "location", "outletAdd", "outletContact", "outletNumber", "Device" };
		string[] fills = { "click 500 140", "click 500 185", "click 500 235", "click 500 280", "click 500 330", "click 500 375", "click 500 425", "click 500 690" };
		// Each pass submits, expects silence at 1.9 and the name of the next empty field at 2.1,
		// then fills that field with 5, so the fields must be reported in this order.
		for (int i = 0; i < fields.Length; i++)
		{
			Engine.Logged.Clear();
			Run("click 900 700", "wait 1.9");
			Assert.Empty(Engine.Logged);
			Run("wait 0.2");
			Assert.Equal(new[] { fields[i] }, Engine.Logged);
			Assert.True(Script<AdminPanel>().enabled);
			Run(fills[i], "type 5");
		}
		Assert.Equal(5, Script<AdminPanel>().outletNumber);
		// An emptied box reads as 0 until it is typed again; a ten-digit phone number fits.
		Engine.Logged.Clear();
		// 9876543210 is above int.MaxValue (2147483647), so outletNumber must keep long values;
		// the in-time hour box gets two backspaces before 7 is typed.
		Run("click 500 425", "back 1", "type 9876543210", "click 440 585", "back 2", "type 7");
		Assert.Equal(9876543210, Script<AdminPanel>().outletNumber);
		Assert.Equal(7, Script<AdminPanel>().InTimeHH);
		// With every field filled the form must log nothing, close, and hand back to the start
		// screen.
		Run("click 900 700", "wait 2.1");
		Assert.Empty(Engine.Logged);
		Assert.False(Script<AdminPanel>().enabled);
		Assert.True(Script<GameStart>().enabled);
	}

	[Fact]
	public void AdminCityListAndTypedCityClearEachOtherAndTheListIsClippedToItsView()
	{
		Host.Load("StartScene");
		// 500 95 opens the city list and 500 245 picks Chennai from it.
		Run("click 800 220", "click 500 95", "click 500 245");
		Assert.Equal("Chennai", Script<AdminPanel>().cityComboText);
		Run("click 500 140", "type Pune", "frames 1");
		Assert.Equal("Select", Script<AdminPanel>().cityComboText);
		Assert.Equal("Pune", Script<AdminPanel>().cityText);
		// Delhi sits below the list's 150-high view until the list scrolls.
		Run("click 500 95", "click 500 270");
		Assert.Equal("Select", Script<AdminPanel>().cityComboText);
		// After a scroll of 129 the click at 500 150 must land on Delhi, and a list pick must
		// empty the typed city.
		Run("click 500 140.5", "scroll 129", "click 500 150", "frames 1");
		Assert.Equal("Delhi", Script<AdminPanel>().cityComboText);
		Assert.Equal("", Script<AdminPanel>().cityText);
		// The AM/PM lists: the in-time list hides the out-time button until a pick.
		Run("click 620 585", "click 620 645", "click 620 640", "click 620 700");
		Assert.Equal("PM", Script<AdminPanel>().InTimeTT);
		Assert.Equal("PM", Script<AdminPanel>().OutTimeTT);
		// On a larger screen the spinner turns at the middle and the list opened under it stays straight.
		Run("screen 2048 1536", "click 1800 1400");
		Assert.Equal(974, Drawing("texture", "progressbar").rect.x, 1);
		Assert.Equal(718, Drawing("texture", "progressbar").rect.y, 1);
		Run("click 1000 190");
		Assert.True(Drew("button", "Kolkata"));
		Assert.DoesNotContain(Engine.Drawn, d => d.rotation != 0 && d.text != "progressbar");
	}

	[Fact]
	public void SplashFadesInAndOutThenAgreeingTwiceOpensRegistration()
	{
		Host.Load("StartScene");
		Run("click 500 400", "wait 0.5");
		// The splash alpha must be 0.5 at 0.5 s, 1 at 2.5 s and 0.5 again at 3.5 s; by 4.1 s the
		// first agree click is taken and the second agreement is drawn.
		Assert.Equal(0.5f, Drawing("texture", "SplashTexture").alpha, 1);
		Run("wait 2");
		Assert.Equal(1f, Drawing("texture", "SplashTexture").alpha);
		Run("wait 1");
		Assert.Equal(0.5f, Drawing("texture", "SplashTexture").alpha, 1);
		Run("wait 0.6", "click 350 400", "frames 1");
		Assert.True(Drew("texture", "AgreementTwo"));
		Run("click 350 400");
		// The second agree must close the splash and enable registration.
		Assert.False(Script<Splash_Agree>().enabled);
		Assert.True(Script<UserData>().enabled);
	}

	[Fact]
	public void DisagreeOnEitherAgreementOpensTheAdminForm()
	{
		Host.Load("StartScene");
		// 650 400 disagrees on the first agreement; the second run agrees once and then disagrees
		// on the second agreement.
		Run("click 500 400", "wait 4.1", "click 650 400");
		Assert.True(Script<AdminPanel>().enabled);
		Assert.False(Script<Splash_Agree>().enabled);
		Run("click 800 220", "wait 4.1", "click 350 400", "click 650 400");
		Assert.True(Script<AdminPanel>().enabled);
	}

	[Fact]
	public void RegistrationLogsItsFirstEmptyFieldThenOpensTheMenu()
	{
		OpenRegistration();
		string[] fields = { "brandText", "uName", "mobile", "email", "domainText" };
		// Each fill is a click and a typed value joined by '|', split into two commands before
		// running.
		string[] fills = { "click 400 250|type Acme", "click 400 360|type Asha", "click 300 440|type 42", "click 500 440|type asha", "click 700 520|type example.com" };
		for (int i = 0; i < fields.Length; i++)
		{
			Engine.Logged.Clear();
			Run("click 900 700", "wait 2.1");
			Assert.Equal(new[] { fields[i] }, Engine.Logged);
			Assert.True(Script<UserData>().enabled);
			Run(fills[i].Split('|'));
		}
		Run("click 600 360", "click 650 420", "click 200 590", "frames 1");
		Assert.Equal("Above 30", Script<UserData>().age);
		Assert.True(Drew("button", "mark"));
		Engine.Logged.Clear();
		Run("click 900 700", "wait 2.1");
		Assert.Empty(Engine.Logged);
		// A complete form must keep the name in the static UserData.uName, which the round's score
		// table shows.
		Assert.Equal("Asha", UserData.uName);
		Assert.True(Script<MainMenu>().enabled);
	}

	[Fact]
	public void RegistrationListsAndTypedValuesClearEachOther()
	{
		OpenRegistration();
		UserData form = Script<UserData>();
		// Picking "Other" still asks for a typed brand; typing one sets the list to "Other".
		Run("click 400 125", "click 400 180", "click 900 700", "wait 2.1");
		Assert.Equal("Other", form.brandComboText);
		Assert.Equal("brandText", Engine.Logged[0]);
		Run("click 400 125", "click 400 150", "click 400 250", "type Acme", "frames 1");
		Assert.Equal("Other", form.brandComboText);
		// A typed domain resets the list; a picked domain clears the typed one.
		Run("click 700 440", "click 700 500", "click 700 520", "type example.com", "frames 1");
		Assert.Equal("Select", form.domainComboText);
		Run("click 700 440", "click 700 560", "frames 1");
		Assert.Equal("gmail.com", form.domainComboText);
		Assert.Equal("", form.domainText);
	}

	[Fact]
	public void MobileTakesDigitsOnlyAndTenCharactersAtMost()
	{
		OpenRegistration();
		// The typed x must be dropped, leaving 98; of 7654321012 only eight characters fit the
		// ten-character limit, so 98 and 76543210 make 9876543210.
		Run("click 300 440", "type 98", "type x", "frames 1");
		Assert.Equal(98, Script<UserData>().mobile);
		Run("type 7654321012", "frames 1");
		Assert.Equal(9876543210, Script<UserData>().mobile);
	}

	[Fact]
	public void MenuShowsTheInstructionsAndPlayLoadsTheRound()
	{
		OpenRegistration();
		// The domain is picked from the list rather than typed.
		Run("click 400 250", "type Acme", "click 400 360", "type Asha", "click 300 440", "type 42", "click 500 440", "type asha", "click 700 440", "click 700 560");
		// After the submit, 900 450 opens the instructions, 500 650 returns to the menu and 700
		// 330 must draw the loading text and load GamePlayScene.
		Run("click 900 700", "wait 2.1", "click 900 450", "frames 1");
		Assert.True(Drew("texture", "InstrTexture"));
		Run("click 500 650", "frames 1");
		Assert.True(Drew("texture", "MenuTexture"));
		Run("click 700 330");
		Assert.True(Drew("texture", "loadingText"));
		Assert.Equal("GamePlayScene", Host.Scene);
	}
}
