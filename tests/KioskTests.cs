using UnityEngine;
using Xunit;

public class KioskTests : SceneTest
{
	[Fact]
	public void StartScreenSeedsTheTableAndContinueOpensTheSplash()
	{
		Host.Load("StartScene");
		Run("frames 1");
		for (int i = 1; i <= 3; i++)
		{
			Assert.Equal("name", PlayerPrefs.GetString("Player" + i));
			Assert.Contains("int\tScore" + i + "\t0", System.IO.File.ReadAllText(Engine.PrefsFile));
		}
		Run("click 500 400");
		Assert.False(Script<GameStart>().enabled);
		Assert.True(Script<Splash_Agree>().enabled);
		Assert.True(Drew("texture", "SplashTexture"));
	}
}
