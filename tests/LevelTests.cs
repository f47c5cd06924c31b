/*
 * Checks the level scenes end to end by feeding Host's text commands through Do and then reading
 * scene objects, the tanks' static fields, PlayerPrefs and Application. LevelTests drive
 * MovingPhone, which Host puts on the tank unless the build is web, and WebLevelTests drive
 * MovingWeb. Time is counted in frames of Time.deltaTime, 0.02 seconds, so 50 frames make one
 * second. PlayerPrefs and the tanks' statics are static fields, so they outlast scene loads, and
 * several tests set a rating before opening a level.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	static MovingPhone Tank()
	{
		return Find("player").GetComponent<MovingPhone>();
	}

	static GUIText Timer()
	{
		return Find("timer").GetComponent<GUIText>();
	}

	[Fact]
	public void LoadingSpinnerTurnsInTheFrameThatAsksForTheLevel()
	{
		// After the level button, the first frame is spent in a loading scene where the spinner
		// has already turned; the next frame brings in Level1.
		Do("click playButton", "wait 6", "click levelFirst", "wait 1");
		Assert.True(Find("spinner").transform.eulerAngles.x > 0);
		Do("wait 1");
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void TimerCountsDownTurnsRedAtTenAndFailsTheRoundBelowZero()
	{
		Open("levelFirst");
		Assert.Equal("60", Timer().text);
		Assert.False(MovingPhone.win || MovingPhone.fail);
		// 2490 frames are 49.8 of the 60 seconds; 20 more reach 50.2 seconds, where the text reads
		// 10 and turns red.
		Do("wait 2490");
		Assert.Equal(Color.white, Timer().color);
		Do("wait 20");
		Assert.Equal("10", Timer().text);
		Assert.Equal(Color.red, Timer().color);
		Do("wait 480");
		Assert.False(MovingPhone.fail);
		// 3000 frames make exactly 60 seconds; 12 more take the time below zero and fail the
		// round.
		Do("wait 12");
		Assert.True(MovingPhone.fail);
		Assert.True(Find("failGUI").activeSelf);
		Assert.True(MovingPhone.time < 0);
	}

	[Theory]
	[InlineData("levelSecond", "TimeRating1", 40, "120")]
	[InlineData("levelThird", "TimeRating2", 80, "140")]
	[InlineData("levelEleven", "TimeRating10", 100, "160")]
	public void RoundTimeComesFromTheBuildIndex(string levelButton, string ratingKey, float rating, string time)
	{
		// Each row pairs a level with the rating of the level before it: levelSecond with
		// TimeRating1, levelEleven with TimeRating10.
		PlayerPrefs.SetFloat(ratingKey, rating);
		Open(levelButton);
		Assert.Equal(time, Timer().text);
	}

	[Fact]
	public void KeysDriveTheTankAlongItsHeading()
	{
		Open("levelFirst");
		// 100 frames are two seconds of turning for a heading of 90; w then moves the tank along
		// +x with z unchanged.
		Do("key d 100");
		Assert.Equal(90, Find("player").transform.eulerAngles.y, 2);
		Do("key w 10");
		Vector3 at = Find("player").transform.position;
		Assert.True(at.x > 0.1f);
		Assert.Equal(0, at.z, 3);
		// Angles add without wrapping in Transform.Rotate, so turning back ends at 0 rather than
		// 360.
		Do("key left 100");
		Assert.Equal(0, Find("player").transform.eulerAngles.y, 2);
	}

	[Fact]
	public void SpeedIsCappedBrakesCoastsAndReverses()
	{
		Open("levelFirst");
		Do("key up 100");
		Assert.InRange(Tank().tankSpeed, 9.9f, 10.15f);
		Do("key space 3");
		Assert.InRange(Tank().tankSpeed, 7.9f, 8.3f);
		Do("wait 100");
		Assert.InRange(Tank().tankSpeed, -0.1f, 0.1f);
		float z = Find("player").transform.position.z;
		// Holding s from rest shifts to gear 2 at a speed near -6, moving the tank toward -z.
		Do("key s 100");
		Assert.Equal(2, Tank().gearShift);
		Assert.InRange(Tank().tankSpeed, -6.1f, -5.9f);
		Assert.True(Find("player").transform.position.z < z);
	}

	[Fact]
	public void CCyclesTheCamerasAndWrapsAfterTheOverheadOne()
	{
		Open("levelFirst");
		Assert.True(Find("cameraBack").activeSelf);
		Do("key c", "wait 1");
		Assert.True(Find("cameraFront").activeSelf);
		Assert.False(Find("cameraBack").activeSelf);
		Do("key c", "wait 1");
		Assert.True(Find("cameraAbove").activeSelf);
		Do("key c", "wait 2");
		Assert.True(Find("cameraBack").activeSelf);
		Assert.False(Find("cameraAbove").activeSelf);
	}

	[Fact]
	public void MMutesThenUnmutes()
	{
		Open("levelFirst");
		Do("key m");
		Assert.Equal(0, AudioListener.volume);
		Do("key m", "wait 1");
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void EscapePausesAndResumeResumes()
	{
		Open("levelFirst");
		// The pause panel shows on the escape frame itself; the gameplay HUD is hidden only by the
		// frame after.
		Do("key w 20", "key escape");
		Assert.True(Find("pauseGUI").activeSelf);
		Assert.Equal(0, Tank().tankSpeed);
		Do("wait 1");
		Assert.False(Find("gameplayGUI").activeSelf);
		string time = Timer().text;
		Do("key w 50");
		// While paused, held keys move neither the timer text nor the speed.
		Assert.Equal(time, Timer().text);
		Assert.Equal(0, Tank().tankSpeed);
		Do("click resume", "wait 1");
		Assert.False(Find("pauseGUI").activeSelf);
		Assert.True(Find("gameplayGUI").activeSelf);
		Do("key w 50");
		Assert.True(Tank().tankSpeed > 0);
		Assert.NotEqual(time, Timer().text);
	}

	[Fact]
	public void PResumesButEscapeOnlyPauses()
	{
		Open("levelFirst");
		Do("key p", "wait 1");
		Assert.True(MovingPhone.isPaused);
		Do("key escape", "wait 2");
		Assert.True(MovingPhone.isPaused);
		Do("key p", "wait 2");
		Assert.False(MovingPhone.isPaused);
		Assert.False(Find("pauseGUI").activeSelf);
	}

	[Fact]
	public void PauseMenuReplaysReturnsAndLinks()
	{
		Open("levelFirst");
		Do("wait 50", "key escape", "click pauseMoreGames");
		Assert.Contains("open http://www.sample-studio.example/?utm_source=app1_tank&utm_medium=app1_tank&utm_campaign=app1_tank&utm_content=moregames_button", output.ToString());
		Do("click pauseRetry", "wait 1");
		// Build index 22 is LoadingTouch, which a replay passes through for one frame before
		// Level1.
		Assert.Equal(22, Application.loadedLevel);
		Do("wait 1");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal("60", Timer().text);
		Assert.False(MovingPhone.isPaused);
		Do("key escape", "click pauseSelect", "wait 1");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ParkingAllFourWheelsInTheFinishWinsAndKeepsTheTimeLeft()
	{
		Open("levelFirst");
		// "enter finish" reaches all four Wheel scripts, but winGUI shows only after the tank has
		// braked.
		Do("key w 20", "enter finish");
		Assert.False(Find("winGUI").activeSelf);
		Do("key space 5", "wait 1");
		Assert.True(Find("winGUI").activeSelf);
		Assert.Equal(MovingPhone.time, PlayerPrefs.GetFloat("TimeRating1"));
		// The commands above run at least 27 frames, 0.54 seconds, so the time left stored as the
		// rating is just under 60.
		Assert.InRange(PlayerPrefs.GetFloat("TimeRating1"), 59, 60);
	}

	[Fact]
	public void StoppingAfterLeavingTheFinishDoesNotWin()
	{
		Open("levelFirst");
		Do("key w 20", "enter finish", "leave finish", "key space 10", "wait 2");
		// Leaving takes each of the four wheels back out, so the count returns to 0.
		Assert.Equal(0, MovingPhone.wheels);
		Assert.False(MovingPhone.win);
	}

	[Fact]
	public void NextLoadsTheNextLevelOnceTheRatingPassesItsThreshold()
	{
		Open("levelFirst");
		Do("enter finish", "wait 2");
		Assert.True(Find("next").activeSelf);
		Do("click next", "wait 1");
		Assert.Equal("Level2", PlayerPrefs.GetString("LoadingLevel"));
		// LoadingLevel names the target while the loading scene at index 22 runs.
		Assert.Equal(22, Application.loadedLevel);
		Do("wait 1");
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.False(MovingPhone.win);
	}

	[Fact]
	public void ASlowerWinKeepsTheBestTimeAndARatingOfFortyHidesNext()
	{
		PlayerPrefs.SetFloat("TimeRating1", 40);
		Open("levelFirst");
		// 1100 frames use 22 seconds, so this win leaves about 38, slower than the stored 40,
		// which stays.
		Do("wait 1100", "enter finish", "wait 2");
		Assert.True(Find("winGUI").activeSelf);
		Assert.Equal(40, PlayerPrefs.GetFloat("TimeRating1"));
		Assert.False(Find("next").activeSelf);
	}

	[Fact]
	public void NextOnLevelTwentyReturnsToTheMenu()
	{
		PlayerPrefs.SetFloat("TimeRating19", 100);
		Open("levelTwenty");
		Do("enter finish", "wait 2", "click next", "wait 1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal("Level20", PlayerPrefs.GetString("LoadingLevel"));
	}

	[Fact]
	public void EndMenuRetryReplaysAndSelectReturnsToTheMenu()
	{
		Open("levelFirst");
		// Entering the wall fails the round; retryFail passes through the loading scene, hence the
		// two frames.
		Do("enter wall", "wait 1", "click retryFail", "wait 2");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.False(MovingPhone.fail);
		Assert.True(Find("gameplayGUI").activeSelf);
		Do("enter finish", "wait 2", "click select", "wait 1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.False(MovingPhone.win);
		Assert.Equal(0, MovingPhone.wheels);
		Assert.True(Find("selectObject").activeSelf);
	}

	[Fact]
	public void AConeCostsThreeSecondsOnceAndTheMineBlowsUpTheTank()
	{
		Open("levelFirst");
		float time = MovingPhone.time;
		Assert.Contains("scene Level1", Do("enter cone"));
		// The enter command runs one frame, so besides the three-second penalty the clock loses
		// one Time.deltaTime.
		Assert.Equal(time - 3 - Time.deltaTime, MovingPhone.time, 3);
		Assert.Null(Find("cone"));
		// The cone has been destroyed, so Host finds no object of that name and answers with an
		// error.
		Assert.StartsWith("error", Do("enter cone"));
		Do("hit mine", "wait 1");
		Assert.True(MovingPhone.fail);
		Assert.True(Find("failGUI").activeSelf);
		Assert.Null(Find("mine"));
		// The mine copies its explosion object with Instantiate, which adds "(Clone)" to the name.
		Assert.NotNull(Find("explosion(Clone)"));
	}

	[Fact]
	public void TheMineIgnoresAnythingButThePlayer()
	{
		Open("levelFirst");
		// Sent straight to the mine with the cone as the other object, since Host's hit command
		// always names the tank.
		Find("mine").SendMessage("OnCollisionEnter", new Collision { gameObject = Find("cone") });
		Do("wait 1");
		Assert.False(MovingPhone.fail);
		Assert.NotNull(Find("mine"));
	}

	[Fact]
	public void TheHudShowsWhilePlayingAndItsLogoGrowsUnderThePointer()
	{
		Open("levelFirst");
		Assert.True(Find("gameplayGUI").activeSelf);
		Do("hover gameplayLogo");
		// Hover spends its frame with the pointer on the logo; on the next frame Host has moved
		// the pointer off the screen, so the scale goes back.
		Assert.Equal(0.21f, Find("gameplayLogo").transform.localScale.x);
		Do("wait 1");
		Assert.Equal(0.2f, Find("gameplayLogo").transform.localScale.x);
	}
}

public class WebLevelTests : Play
{
	public WebLevelTests() : base(false, true)
	{
	}

	static MovingWeb Tank()
	{
		return Find("player").GetComponent<MovingWeb>();
	}

	[Fact]
	public void KeysDriveAndItsPauseButtonPausesAndResumes()
	{
		Open("levelFirst");
		// 50 frames of d give 45 degrees, one second's turn; c is pressed after w and d, each
		// command on its own frames.
		Do("key w 20", "key d 50", "key c", "wait 1");
		Assert.True(Find("player").transform.position.z > 0);
		Assert.Equal(45, Find("player").transform.eulerAngles.y, 2);
		Assert.True(Find("cameraFront").activeSelf);
		Do("key space 100");
		Assert.True(Tank().tankSpeed <= 0);
		// pause is a HUD button only the web build has; clicking it a second time resumes.
		Do("key w 20", "click pause", "wait 1");
		Assert.True(Tank().isPaused);
		Assert.Equal(0, Tank().tankSpeed);
		Do("click pause", "wait 1");
		Assert.False(Tank().isPaused);
		Do("enter finish", "wait 1");
		Assert.True(MovingWeb.win);
		Assert.True(Find("winGUI").activeSelf);
		Assert.False(Find("next").activeSelf);
	}

	[Fact]
	public void TheTimerFailsTheRoundBelowOne()
	{
		Open("levelFirst");
		// 2945 frames are 58.9 seconds, leaving just over one; ten more reach 59.1, below one
		// second left.
		Do("wait 2945");
		Assert.False(MovingWeb.fail);
		Do("wait 10");
		Assert.True(MovingWeb.fail);
		Assert.True(Find("failGUI").activeSelf);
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
		// The pause button lives in gameplayGUI, so activeInHierarchy shows the HUD is back as
		// well.
		Assert.True(Find("pause").activeInHierarchy);
	}
}
