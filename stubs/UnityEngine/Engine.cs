// A stand-in for the Unity engine: its frame loop, time, input, scene loading and saved
// preferences, with only the members that the scripts in src/ call. Engine and the fields marked
// as hooks are how the host (example/) builds the scenes, feeds the input and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		public const float screenWidth = 800;
		public const float screenHeight = 600;

		// Hooks: the loaded scene's objects, the scenes by build index, and the host's builder.
		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> scenes = new List<string>();
		public static Action<int> build;
		public static bool quit;

		internal static List<Routine> routines = new List<Routine>();
		internal static int pendingLevel = -1;
		static double now;

		// One frame: the scene load asked for on the frame before; then Start once, then Update, on
		// the scripts of active objects; then the coroutines that are due.
		public static void Frame()
		{
			LoadPending();
			now += Time.deltaTime;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
			{
				if (o.activeInHierarchy)
				{
					scripts.AddRange(o.GetComponents<MonoBehaviour>());
				}
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (!script.started)
				{
					script.started = true;
					Call(script, "Start", null);
				}
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (objects.Contains(script.gameObject) && script.gameObject.activeInHierarchy)
				{
					Call(script, "Update", null);
				}
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.resumeAt <= now + 1e-6 && routines.Contains(routine))
				{
					Step(routine);
				}
			}
		}

		static void LoadPending()
		{
			if (pendingLevel >= 0)
			{
				Application.loadedLevel = pendingLevel;
				pendingLevel = -1;
				objects.Clear();
				routines.Clear();
				build(Application.loadedLevel);
			}
		}

		internal static void Call(MonoBehaviour script, string methodName, object value)
		{
			MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
			{
				return;
			}
			try
			{
				method.Invoke(script, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static void Begin(MonoBehaviour owner, IEnumerator routine)
		{
			Routine started = new Routine { owner = owner, routine = routine };
			routines.Add(started);
			Step(started);
		}

		static void Step(Routine routine)
		{
			if (routine.routine.MoveNext() && routines.Contains(routine))
			{
				WaitForSeconds wait = routine.routine.Current as WaitForSeconds;
				routine.resumeAt = now + (wait == null ? 0 : wait.seconds);
			}
			else
			{
				routines.Remove(routine);
			}
		}

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public double resumeAt;
		}
	}

	public static class Time
	{
		public static readonly float deltaTime = 0.02f;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		public static string loadedLevelName
		{
			get { return Engine.scenes[loadedLevel]; }
		}

		// Carried out at the start of the next frame, before its scripts run.
		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void LoadLevel(string name)
		{
			if (Engine.scenes.Contains(name))
			{
				LoadLevel(Engine.scenes.IndexOf(name));
			}
			else
			{
				Console.WriteLine("error: no scene named \"" + name + "\"");
			}
		}

		// No browser here: the URL is reported.
		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static float GetFloat(string key, float defaultValue)
		{
			object value;
			return values.TryGetValue(key, out value) && value is float ? (float)value : defaultValue;
		}

		public static float GetFloat(string key)
		{
			return GetFloat(key, 0);
		}

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static string GetString(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	// Hooks: the host sets the frame's held keys and the keys that went down on it, by name, the
	// mouse button going down or up, the pointer in pixels and the touches.
	public static class Input
	{
		public static List<string> keys = new List<string>();
		public static List<string> keysDown = new List<string>();
		public static bool mouseDown;
		public static bool mouseUp;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];

		static string[] keyNames = { "escape", "space", "up", "down", "left", "right" };

		public static bool GetKey(string name)
		{
			return keys.Contains(name);
		}

		public static bool GetKey(KeyCode key)
		{
			return GetKey(keyNames[(int)key]);
		}

		public static bool GetKeyDown(string name)
		{
			return keysDown.Contains(name);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return GetKeyDown(keyNames[(int)key]);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseUp;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}
