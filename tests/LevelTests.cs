using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void ParkingAllFourWheelsInTheFinishWinsAndKeepsTheTimeLeft()
	{
		Open("levelFirst");
		Do("key w 20", "enter finish");
		Assert.False(Find("winGUI").activeSelf);
		Do("key space 5", "wait 1");
		Assert.True(Find("winGUI").activeSelf);
		Assert.False(Find("gameplayGUI").activeSelf);
		Assert.Equal(MovingPhone.time, PlayerPrefs.GetFloat("TimeRating1"));
		Assert.InRange(PlayerPrefs.GetFloat("TimeRating1"), 59, 60);
	}

	[Fact]
	public void LoadingSpinnerTurnsInTheFrameThatAsksForTheLevel()
	{
		Do("click playButton", "wait 6", "click levelFirst");
		GameObject spinner = Find("spinner");
		Do("wait 1");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.True(spinner.transform.eulerAngles.x > 0);
	}
}

public class WebLevelTests : Play
{
	public WebLevelTests() : base(false, true)
	{
	}

	[Fact]
	public void RetryAfterAFailOpensARoundWithItsHud()
	{
		Open("levelFirst");
		Do("enter wall", "wait 1");
		Assert.True(Find("failGUI").activeSelf);
		Do("click retryFail", "wait 2");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.True(Find("gameplayGUI").activeSelf);
		Assert.True(Find("pause").activeInHierarchy);
	}
}
