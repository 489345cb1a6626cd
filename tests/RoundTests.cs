/*
 * Plays the boat round in GamePlayScene and the screens after it, the score table and the feedback
 * form. PlayRound triggers the gold on the boat a given number of times, each pickup worth 100,
 * waits out the 60-second timer and clicks on to the score table, so the table tests set their
 * round score through the pickup count.
 */
using UnityEngine;
using Xunit;

// The kiosk's boat round in GamePlayScene, its score table and the feedback form after it.
public class RoundTests : SceneTest
{
	static void PlayRound(int pickups)
	{
		Host.Load("GamePlayScene");
		for (int i = 0; i < pickups; i++)
			Run("trigger Gold Boat", "wait 2.1");
		// 500 400 is the same fraction of a 1024x768 screen that 1000 800 is of 2048x1536; both
		// must open the score table.
		Run("wait 61", "click 500 400");
	}

	[Fact]
	public void RoundCountsDownMovesTheBoatAndEndsInTheScoreTable()
	{
		Host.Load("GamePlayScene");
		Run("frames 1");
		// The timer starts at 60, drawn as the digits 6 and 0, and the score at 0.
		Assert.True(Drew("texture", "timerTextures[6]") && Drew("texture", "timerTextures[0]"));
		Assert.True(Drew("texture", "scoreTextures[0]"));
		Assert.True(JetSki.gameStart);
		Run("tilt 0.5 0 0", "wait 2");
		Transform boat = Engine.Find("Boat").transform, camera = Engine.Find("Camera").transform;
		Assert.Equal(10, boat.position.z, 1);
		Assert.Equal(boat.position.z - 10, camera.position.z, 3);
		Assert.Equal(5, camera.position.y, 3);
		Assert.True(Drew("texture", "timerTextures[5]") && Drew("texture", "timerTextures[8]"));
		// Two seconds in, the timer reads 58, so 58.1 more seconds end the round.
		Run("screen 2048 1536", "wait 58.1");
		Assert.Equal(124, Drawing("texture", "overText").rect.x);
		Assert.Equal(268, Drawing("texture", "overText").rect.y);
		Assert.False(JetSki.gameStart);
		Assert.DoesNotContain(Engine.Logged, line => line.StartsWith("Error"));
		Run("click 1000 800");
		Assert.False(Script<GameManager>().enabled);
		Assert.True(Script<ScoreSubmit>().enabled);
	}

	[Fact]
	public void ResetShowsOnlyWhileTheBoatIsOutAndRestartsScoreAndTimerAfterTheEnd()
	{
		Host.Load("GamePlayScene");
		// After the round ends, the reset spot must draw nothing and leave the score at 100; once
		// boatOut is set, it must show and restart the score and the timer.
		Run("trigger Gold Boat", "wait 61", "click 100 650");
		Assert.False(Drew("button", "ResetTexture"));
		Assert.Equal(100, GameManager.score);
		Run("set GameManager.boatOut true", "click 100 650", "frames 1");
		Assert.True(Drew("button", "ResetTexture"));
		Assert.Equal(0, GameManager.score);
		Assert.False(Drew("texture", "overText"));
		Assert.True(Drew("texture", "timerTextures[6]") && Drew("texture", "timerTextures[0]"));
	}

	[Fact]
	public void GoldSpinsAndAPickupScoresOnceAndHidesTheGoldForTwoSeconds()
	{
		Host.Load("GamePlayScene");
		Transform gold = Engine.Find("Gold").transform;
		Run("frames 15");
		Assert.Equal(50, gold.eulerAngles.y, 1);
		// The second trigger comes while the gold is hidden, so the score must stay 100.
		Run("trigger Gold Boat", "trigger Gold Boat");
		Assert.Equal(100, GameManager.score);
		Assert.True(Drew("texture", "scoreTextures[1]"));
		Assert.False(Engine.Find("Gold").renderer.enabled);
		Run("wait 1.9");
		Assert.False(Engine.Find("Gold").renderer.enabled);
		Run("wait 0.2", "trigger Gold Boat");
		Assert.Equal(200, GameManager.score);
	}

	[Fact]
	public void TableRanksTheRoundWithTheRegisteredNameTiesAboveAndContinueOpensFeedback()
	{
		// The seeded table is Ann 300, Ben 200 and Cat 100; two pickups give 200, which ties Ben
		// and must go above him, pushing Cat off.
		string[] names = { "Ann", "Ben", "Cat" };
		for (int i = 0; i < 3; i++)
		{
			PlayerPrefs.SetString("Player" + (i + 1), names[i]);
			PlayerPrefs.SetInt("Score" + (i + 1), 300 - 100 * i);
		}
		UserData.uName = "Asha";
		PlayRound(2);
		Assert.Equal(new[] { "Ann", "Asha", "Ben" }, new[] { PlayerPrefs.GetString("Player1"), PlayerPrefs.GetString("Player2"), PlayerPrefs.GetString("Player3") });
		Assert.Equal(new[] { 300, 200, 200 }, new[] { PlayerPrefs.GetInt("Score1"), PlayerPrefs.GetInt("Score2"), PlayerPrefs.GetInt("Score3") });
		// The table, then this round's score.
		Assert.Equal(new[] { "Ann", "Asha", "Ben", "300", "200", "200", "200" }, Engine.Drawn.FindAll(d => d.kind == "label").ConvertAll(d => d.text));
		Run("click 900 700");
		Assert.True(Script<UserExperiance>().enabled);
	}

	[Fact]
	public void ScoreBelowTheTableIsNotStored()
	{
		for (int i = 1; i <= 3; i++)
			PlayerPrefs.SetInt("Score" + i, 100);
		PlayRound(0);
		// A round of 0 under a table of 100s changes nothing; Player3 was never set, so it reads
		// as "".
		Assert.Equal(100, PlayerPrefs.GetInt("Score3"));
		Assert.Equal("", PlayerPrefs.GetString("Player3"));
		Assert.True(Drew("label", "0"));
	}

	[Fact]
	public void FeedbackStaysUntilSloganAndBothRatingsAreGivenThenRestartsTheKiosk()
	{
		PlayRound(0);
		Run("click 900 700");
		// The slogan, then the two ratings; a submit before each answer must keep the scene.
		string[] answers = { "click 400 130|click 400 190", "click 320 290|click 320 325", "click 320 480" };
		foreach (string answer in answers)
		{
			Run("click 900 700", "wait 2.1");
			Assert.Equal("GamePlayScene", Host.Scene);
			Run(answer.Split('|'));
		}
		Run("frames 1");
		Assert.Equal(2, Engine.Drawn.FindAll(d => d.text == "checkmark").Count);
		Run("click 900 700", "wait 2.1");
		Assert.Equal("StartScene", Host.Scene);
		Assert.DoesNotContain(Engine.Logged, line => line.StartsWith("Error"));
	}
}
