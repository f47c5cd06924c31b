// The start: it plays the Unity engine's host for the scripts in src/. It builds each scene's
// objects and wires the scripts' public fields as the engine's scene files would, loads scene 0,
// then reads one command a line and prints what the screen shows after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Build flags set by Begin; Build reads them again on every scene load, so the choice of build
	/// holds for all scenes of a run.
	/// </summary>
	static bool phone;
	static bool web;
	/// <summary>
	/// The twenty level-select buttons in level order; Build lays them out five to a row.
	/// </summary>
	static string[] levelButtons = { "levelFirst", "levelSecond", "levelThird", "levelForth", "levelFifth", "levelSix", "levelSeven", "levelEight", "levelNine", "levelTen", "levelEleven", "levelTwelve", "levelThirteen", "levelFourteen", "levelFifteen", "levelSixteen", "levelSeventeen", "levelEighteen", "levelNineteen", "levelTwenty" };
	/// <summary>
	/// Made as children of the tank in each level, and reported by Screen while active.
	/// </summary>
	static string[] cameras = { "cameraBack", "cameraFront", "cameraAbove" };
	/// <summary>
	/// Key names longer than one character that a key command accepts; any single character is
	/// accepted as well.
	/// </summary>
	static string[] keyNames = { "up", "down", "left", "right", "space", "escape" };

	public static void Main(string[] args)
	{
		// The flags are found anywhere among the arguments, so both can be set at once.
		Begin(Array.IndexOf(args, "phone") >= 0, Array.IndexOf(args, "web") >= 0);
		Console.WriteLine(Screen());
		string line;
		// Ends at end of input or once a script calls Application.Quit, which sets Engine.quit; an
		// exception from one command is printed and the loop goes on with the next line.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Console.WriteLine(Run(line));
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
	}

	public static void Begin(bool phoneBuild, bool webBuild)
	{
		phone = phoneBuild;
		web = webBuild;
		// Build indexes: 0 is Menu, 1 to 20 are Level1 to Level20, 21 is Loading and 22 is
		// LoadingTouch; Application.LoadLevel by name looks names up in this list.
		Engine.scenes = new List<string> { "Menu" };
		for (int level = 1; level <= 20; level++)
		{
			Engine.scenes.Add("Level" + level);
		}
		Engine.scenes.Add("Loading");
		Engine.scenes.Add("LoadingTouch");
		Engine.build = Build;
		Engine.quit = false;
		// LoadLevel only records the index; the Frame below loads it, which calls Build(0) and
		// then runs the menu scripts' first Start and Update.
		Application.LoadLevel(0);
		Frame();
	}

	public static string Run(string line)
	{
		// Empty words are dropped, so extra spaces do no harm; the second word is the object or
		// key name, as in "click playButton".
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string name = word.Length > 1 ? word[1] : "";
		int frames = 1;
		if (word.Length == 0)
		{
			return Screen();
		}
		// Only key with a count, and wait, take a trailing number: "key w 20" holds w for 20
		// frames, "key w" gives one frame, and a bare "wait" is refused because "wait" is no
		// number.
		if ((word[0] == "key" && word.Length > 2 || word[0] == "wait") && !int.TryParse(word[word.Length - 1], out frames))
		{
			return "error: \"" + word[word.Length - 1] + "\" is not a number of frames";
		}
		// Looked up for every command; the first loaded object with the name wins, and an empty
		// name finds nothing.
		GameObject target = Engine.objects.Find(o => o.name == name);
		GameObject tank = Engine.objects.Find(o => o.name == "player");
		switch (word[0])
		{
			case "wait":
				// Each frame adds Time.deltaTime, so "wait 50" moves the clock one second; a count
				// of zero or less runs no frame.
				for (int i = 0; i < frames; i++)
				{
					Frame();
				}
				break;
			case "key":
				if (name.Length != 1 && Array.IndexOf(keyNames, name) < 0)
				{
					return "error: no key \"" + name + "\"";
				}
				for (int i = 0; i < frames; i++)
				{
					// The key is held on every frame but counts as pressed only on the first, so
					// GetKeyDown fires once per command while GetKey fires on all its frames.
					Input.keys.Add(name);
					if (i == 0)
					{
						Input.keysDown.Add(name);
					}
					Frame();
				}
				break;
			case "click":
			case "hover":
			case "tap":
				if (target == null || target.guiTexture == null)
				{
					return "error: no button \"" + name + "\"";
				}
				// Buttons sit at screen fractions; this turns them into pixels at 800 by 600, so
				// playButton at (0.5, 0.55) is pressed at (400, 330), which GUITexture.HitTest
				// turns back into fractions.
				Vector3 point = new Vector3(target.transform.position.x * Engine.screenWidth, target.transform.position.y * Engine.screenHeight, 0);
				// Hover spends one frame with the pointer on the button; click and tap spend two,
				// pressing on the first and releasing on the second.
				for (int i = 0; i < (word[0] == "hover" ? 1 : 2); i++)
				{
					if (word[0] == "tap")
					{
						Input.touches = new Touch[] { new Touch { phase = i == 0 ? TouchPhase.Began : TouchPhase.Ended, position = point } };
					}
					else
					{
						Input.mousePosition = point;
					}
					Input.mouseDown = word[0] == "click" && i == 0;
					Input.mouseUp = word[0] == "click" && i == 1;
					Frame();
				}
				break;
			case "enter":
			case "leave":
			case "hit":
				if (target == null)
				{
					return "error: no object \"" + name + "\"";
				}
				if (tank == null)
				{
					return "error: no tank in this scene";
				}
				if (word[0] == "hit")
				{
					// Only the target's scripts get the collision, which names the tank as the
					// other object.
					target.SendMessage("OnCollisionEnter", new Collision { gameObject = tank });
				}
				else if (target.GetComponent<Collider>() == null)
				{
					return "error: \"" + name + "\" has no trigger";
				}
				else
				{
					// Trigger messages go to the tank and its direct children, so each of the four
					// Wheel scripts sees the zone too, and one "enter finish" raises
					// MovingPhone.wheels by four.
					foreach (GameObject part in Engine.objects.FindAll(o => o == tank || o.transform.parent == tank.transform))
					{
						part.SendMessage(word[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", target.GetComponent<Collider>());
					}
				}
				// One frame after the message lets scripts react in Update before the screen is
				// read.
				Frame();
				break;
			default:
				return "error: unknown command \"" + word[0] + "\"";
		}
		return Screen();
	}

	// One frame with the input set for it; then the keys are let go and the pointer leaves.
	static void Frame()
	{
		Engine.Frame();
		Input.keys.Clear();
		Input.keysDown.Clear();
		Input.mouseDown = false;
		Input.mouseUp = false;
		// (-1, -1) lies off the screen, so no GUITexture.HitTest matches once the frame is over.
		Input.mousePosition = new Vector3(-1, -1, 0);
		Input.touches = new Touch[0];
	}

	public static string Screen()
	{
		List<string> lines = new List<string> { "scene " + Application.loadedLevelName };
		foreach (GameObject panel in Engine.objects)
		{
			// Any object with GUITexture children counts as a panel; an active panel is listed
			// with only its active buttons, so winGUI shows without next until that button is
			// turned on.
			List<GameObject> buttons = Engine.objects.FindAll(o => o.transform.parent == panel.transform && o.guiTexture != null);
			if (panel.activeInHierarchy && buttons.Count > 0)
			{
				lines.Add(panel.name + ": " + string.Join(" ", buttons.FindAll(b => b.activeInHierarchy).ConvertAll(b => b.name)));
			}
		}
		foreach (GameObject shown in Engine.objects)
		{
			if (shown.name == "timer")
			{
				GUIText timer = shown.GetComponent<GUIText>();
				// Colours are compared exactly with Color.red and Color.white; any blend prints
				// "other".
				lines.Add("timer " + timer.text + " " + (timer.color.Equals(Color.red) ? "red" : timer.color.Equals(Color.white) ? "white" : "other"));
			}
			if (Array.IndexOf(cameras, shown.name) >= 0 && shown.activeInHierarchy)
			{
				lines.Add("camera " + shown.name);
			}
			if (shown.name == "player")
			{
				Vector3 at = shown.transform.position;
				// Two decimals with a dot, so a heading of 90 prints as "90.00".
				lines.Add("tank at " + Number(at.x) + " " + Number(at.y) + " " + Number(at.z) + " heading " + Number(shown.transform.eulerAngles.y));
			}
		}
		if (AudioListener.volume == 0)
		{
			lines.Add("sound muted");
		}
		return string.Join(Environment.NewLine, lines);
	}

	static string Number(float value)
	{
		// The invariant culture keeps the dot as separator whatever the machine's locale.
		return value.ToString("0.00", CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Engine calls this on each scene load, after it has cleared the previous scene's objects and
	/// coroutines; the index chooses the layout.
	/// </summary>
	static void Build(int index)
	{
		if (index == 0)
		{
			GameObject menu = Make("menu", null);
			menu.AddComponent<AudioSource>();
			// isPC is false only on a phone build.
			menu.AddComponent<MainMenu>().isPC = !phone;
			GameObject title = Make("menuObject", null);
			Button(title, "playButton", 0.5f, 0.55f, 0.21f, 0.1f);
			Button(title, "moreGamesButton", 0.5f, 0.35f, 0.27f, 0.1f);
			Button(title, "google", 0.8f, 0.12f, 0.25f, 0.13f);
			Button(title, "logo", 0.5f, 0.85f, 0.2f, 0.13f);
			GameObject select = Make("selectObject", null);
			for (int i = 0; i < levelButtons.Length; i++)
			{
				// Five per row from x 0.2 in steps of 0.15, rows 0.15 apart from y 0.75:
				// levelEight (i = 7) sits at (0.5, 0.6).
				Button(select, levelButtons[i], 0.2f + 0.15f * (i % 5), 0.75f - 0.15f * (i / 5), 0.1f, 0.13f);
			}
			Button(select, "backButton", 0.15f, 0.1f, 0.21f, 0.1f);
			Button(select, "moreGamesSelectButton", 0.5f, 0.1f, 0.27f, 0.1f);
			Button(select, "googleSelect", 0.85f, 0.1f, 0.25f, 0.13f);
			Button(select, "logoSelect", 0.5f, 0.92f, 0.2f, 0.13f);
		}
		else if (index <= 20)
		{
			GameObject tank = Make("player", null);
			tank.AddComponent<Collider>();
			foreach (string camera in cameras)
			{
				Make(camera, tank);
			}
			Make("turret", tank).AddComponent<AudioSource>();
			for (int wheel = 1; wheel <= 4; wheel++)
			{
				Make("wheel" + wheel, tank).AddComponent<Wheel>();
			}
			GameObject hud = Make("gameplayGUI", null);
			Button(hud, "gameplayLogo", 0.1f, 0.92f, 0.2f, 0.13f);
			Make("timer", null).AddComponent<GUIText>();
			GameObject pause = Make("pauseGUI", null);
			Column(pause, "resume", "pauseRetry", "pauseSelect", "pauseMoreGames");
			GameObject win = Make("winGUI", null);
			Column(win, "next", "retry", "select", "moreGames");
			// next starts hidden inside winGUI; the panels themselves are hidden below once their
			// buttons exist.
			Engine.objects.Find(o => o.name == "next").SetActive(false);
			Button(win, "winGoogle", 0.13f, 0.2f, 0.23f, 0.13f);
			Button(win, "winArcade", 0.87f, 0.2f, 0.23f, 0.14f);
			GameObject fail = Make("failGUI", null);
			Column(fail, "failGoogle", "retryFail", "selectFail", "moreGamesFail");
			pause.SetActive(false);
			win.SetActive(false);
			fail.SetActive(false);
			GameObject overlay = Make("overlay", null);
			overlay.AddComponent<AudioSource>();
			overlay.AddComponent<GUI>();
			Trigger("finish", "Finish");
			Trigger("cone", "cone");
			Trigger("wall", "BadCollision");
			// The explosion object is not made with Make, so it is not in the scene; Wire never
			// matches it, and it appears only when copied, as explosion(Clone).
			Trigger("mine", "Untagged").AddComponent<Exp>().exp = new GameObject("explosion");
			// The web build gets one pause button and MovingWeb with 60 seconds; the others get
			// on-screen driving controls and MovingPhone.
			if (web)
			{
				Button(hud, "pause", 0.9f, 0.92f, 0.08f, 0.1f);
				tank.AddComponent<MovingWeb>().time = 60;
			}
			else
			{
				Button(hud, "left", 0.1f, 0.2f, 0.13f, 0.18f);
				Button(hud, "right", 0.25f, 0.2f, 0.13f, 0.18f);
				Button(hud, "gear", 0.45f, 0.2f, 0.1f, 0.15f);
				Button(hud, "brakePedal", 0.7f, 0.2f, 0.12f, 0.25f);
				Button(hud, "gasPedal", 0.88f, 0.3f, 0.09f, 0.38f);
				Button(hud, "cameraButton", 0.9f, 0.75f, 0.1f, 0.1f);
				Button(hud, "pauseButton", 0.75f, 0.92f, 0.1f, 0.1f);
				tank.AddComponent<MovingPhone>();
			}
		}
		else
		{
			Make("loader", null).AddComponent<Loading>();
			Make("spinner", null).AddComponent<LoadingRo>();
		}
		// Wiring waits until the whole scene exists, so a field can point at an object made after
		// its script.
		foreach (GameObject made in Engine.objects)
		{
			foreach (MonoBehaviour script in made.GetComponents<MonoBehaviour>())
			{
				Wire(script);
			}
		}
	}

	// As a scene file does: each public field gets the object of its name, or its component of the
	// field's type; a blank texture stands for missing art.
	static void Wire(MonoBehaviour script)
	{
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// Matching goes by field name alone; a field whose name matches no object keeps its
			// value.
			GameObject match = Engine.objects.Find(o => o.name == field.Name);
			if (field.FieldType == typeof(Texture2D))
			{
				field.SetValue(script, new Texture2D());
			}
			else if (match != null && field.FieldType == typeof(GameObject))
			{
				field.SetValue(script, match);
			}
			else if (match != null && field.FieldType.IsSubclassOf(typeof(Component)))
			{
				// If the named object lacks that component, the field is set to null.
				field.SetValue(script, match.GetComponent(field.FieldType));
			}
		}
	}

	/// <summary>
	/// Objects register in Engine.objects in creation order, which is the order Frame runs their
	/// scripts and Screen lists them.
	/// </summary>
	static GameObject Make(string name, GameObject parent)
	{
		GameObject made = new GameObject(name);
		made.transform.parent = parent == null ? null : parent.transform;
		Engine.objects.Add(made);
		return made;
	}

	static GameObject Trigger(string name, string tag)
	{
		GameObject zone = Make(name, null);
		zone.tag = tag;
		zone.AddComponent<Collider>();
		return zone;
	}

	static void Button(GameObject panel, string name, float x, float y, float width, float height)
	{
		GameObject button = Make(name, panel);
		button.AddComponent<GUITexture>();
		// Centre and size as screen fractions, as GUITexture.HitTest reads them.
		button.transform.position = new Vector3(x, y, 0);
		button.transform.localScale = new Vector3(width, height, 0);
	}

	static void Column(GameObject panel, params string[] names)
	{
		for (int i = 0; i < names.Length; i++)
		{
			// Rows at y 0.8, 0.6, 0.4 and 0.2 from top to bottom, all centred.
			Button(panel, names[i], 0.5f, 0.8f - 0.2f * i, 0.42f, 0.16f);
		}
	}
}
