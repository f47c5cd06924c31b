using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as a new run would: the scripts' statics at their first values, no
// saved preferences, and the host's output kept for reading.
public class Play
{
	protected StringWriter output = new StringWriter();

	public Play() : this(false, false)
	{
	}

	protected Play(bool phone, bool web)
	{
		MainMenu.mainMenu = true;
		MainMenu.levelSelect = false;
		MovingPhone.pauseNumbers = 1;
		MovingPhone.isPaused = false;
		MovingPhone.areMoving = true;
		MovingPhone.win = false;
		MovingPhone.fail = false;
		MovingPhone.wheels = 0;
		MovingWeb.win = false;
		MovingWeb.fail = false;
		LoadingRo.canRotate = false;
		AudioListener.volume = 1;
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
		Host.Begin(phone, web);
	}

	protected string Do(params string[] commands)
	{
		string screen = "";
		foreach (string command in commands)
		{
			screen = Host.Run(command);
		}
		return screen;
	}

	// From the title, through level select and the loading scene, into the first frame of a level.
	protected void Open(string levelButton)
	{
		Do("click playButton", "wait 6", "click " + levelButton, "wait 2");
	}

	protected static GameObject Find(string name)
	{
		return Engine.objects.Find(o => o.name == name);
	}
}
