/*
 * Drives the menu through Play's text commands (click, tap, key, wait), then checks which menu
 * objects are active, the loaded scene, saved preferences and the host's output. Every test starts
 * from a fresh run because Play's constructor resets the statics and deletes the preferences
 * first. MenuTests runs in the default mode, and PhoneMenuTests passes phone mode and uses taps.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void PlayShowsLevelSelectAfterATenthOfASecondAndBackReturns()
	{
		// Four waits still show the title; two more (six in all) bring up level select.
		Do("click playButton", "wait 4");
		Assert.True(Find("menuObject").activeSelf);
		Assert.False(Find("selectObject").activeSelf);
		Do("wait 2");
		Assert.True(Find("selectObject").activeSelf);
		Assert.False(Find("menuObject").activeSelf);
		Do("click backButton", "wait 1");
		Assert.True(Find("menuObject").activeSelf);
		Assert.False(Find("selectObject").activeSelf);
	}

	[Fact]
	public void EachLoadOfTheMenuResetsTheSpawnAdKeys()
	{
		Open("levelFirst");
		// Both keys are given values other than the expected ones, so the loops below can only
		// pass if loading the menu rewrote them.
		PlayerPrefs.SetInt("spawnAd4", 3);
		PlayerPrefs.SetInt("spawnAd017", 0);
		Do("key escape", "click pauseSelect", "wait 1");
		Assert.Equal("Menu", Application.loadedLevelName);
		for (int i = 1; i <= 7; i++)
		{
			Assert.Equal(0, PlayerPrefs.GetInt("spawnAd" + i));
		}
		for (int i = 1; i <= 20; i++)
		{
			// With i = 17 the key is "spawnAd017", which was set to 0 above and must now read 1.
			Assert.Equal(1, PlayerPrefs.GetInt("spawnAd0" + i));
		}
	}

	[Fact]
	public void EscapeGoesBackFromLevelSelectAndQuitsFromTheTitle()
	{
		Do("click playButton", "wait 6", "key escape", "wait 1");
		Assert.True(Find("menuObject").activeSelf);
		// The first escape only leaves level select; the second, on the title, quits and prints
		// "quit".
		Assert.False(Engine.quit);
		Do("key escape");
		Assert.True(Engine.quit);
		Assert.Contains("quit", output.ToString());
	}

	[Fact]
	public void PickingLevelOneStoresItAndLoadsTheMouseLoadingScene()
	{
		Do("click playButton", "wait 6", "click levelFirst", "wait 1");
		Assert.Equal("Level1", PlayerPrefs.GetString("LoadingLevel"));
		// In the default mode the loading scene is index 21, while phone mode expects 22.
		Assert.Equal(21, Application.loadedLevel);
	}

	[Fact]
	public void LevelTwoOpensOnlyWhileLevelOnesRatingIsInItsWindow()
	{
		// With no saved rating for level one, level two stays locked.
		Do("click playButton", "wait 6", "click levelSecond", "wait 1");
		Assert.Equal("Menu", Application.loadedLevelName);
		PlayerPrefs.SetFloat("TimeRating1", 59);
		Do("click levelSecond", "wait 1");
		Assert.Equal("Menu", Application.loadedLevelName);
		PlayerPrefs.SetFloat("TimeRating1", 40);
		Do("click levelSecond", "wait 1");
		Assert.Equal("Level2", PlayerPrefs.GetString("LoadingLevel"));
		Assert.Equal(21, Application.loadedLevel);
	}

	[Fact]
	public void FromLevelTwelveTheWindowIsWider()
	{
		PlayerPrefs.SetFloat("TimeRating10", 150);
		PlayerPrefs.SetFloat("TimeRating11", 150);
		// A rating of 150 on level ten does not open level eleven, but the same 150 on level
		// eleven opens level twelve.
		Do("click playButton", "wait 6", "click levelEleven", "wait 1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Do("click levelTwelve");
		Assert.Equal("Level12", PlayerPrefs.GetString("LoadingLevel"));
	}

	[Fact]
	public void MoreGamesOnTheTitleAndTheLogoInALevelOpenTheirLinks()
	{
		Do("click moreGamesButton");
		Assert.Contains("open http://www.game-portal.example/?utm_source=app1_tank&utm_medium=app1_tank&utm_campaign=app1_tank&utm_content=moregames_button", output.ToString());
		Open("levelFirst");
		Do("click gameplayLogo");
		Assert.Contains("open http://www.sample-studio.example/?utm_source=app1_tank&utm_medium=app1_tank&utm_campaign=app1_tank&utm_content=logo_SampleStudio", output.ToString());
	}
}

public class PhoneMenuTests : Play
{
	public PhoneMenuTests() : base(true, false)
	{
	}

	[Fact]
	public void TapsOpenLevelSelectAndLevelOneButNotALockedLevel()
	{
		Do("tap playButton", "wait 6");
		Assert.True(Find("selectObject").activeSelf);
		Do("tap levelSecond", "wait 1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Do("tap levelFirst", "wait 1");
		Assert.Equal("Level1", PlayerPrefs.GetString("LoadingLevel"));
		Assert.Equal(22, Application.loadedLevel);
	}
}
