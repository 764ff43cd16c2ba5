// Stand-in for the Unity engine's player loop (not Unity's code, nor a Unity API): the host
// registers a builder per build index, hands over each frame's touches and runs frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
		// The textures that OnGUI drew this frame, by name.
		public static readonly List<string> Drawn = new List<string>();
		public static bool Quit;
		internal static readonly Dictionary<Object, float> destroys = new Dictionary<Object, float>();
		internal static int? load;

		// One frame of `seconds`: Start before a behaviour's first Update, Update, then OnGUI, on
		// active objects; then the Destroys that are due, then a pending LoadLevel.
		public static void Frame(float seconds, params Touch[] touches)
		{
			Time.frameCount++;
			foreach (Object obj in destroys.Keys.ToList())
				destroys[obj] -= seconds * Time.timeScale;
			Input.touches = touches;
			Drawn.Clear();
			foreach (string step in new[] { "Update", "OnGUI" })
				foreach (GameObject go in Objects.ToList())
					foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToList())
						if (go.activeSelf && behaviour)
						{
							if (!behaviour.started)
							{
								behaviour.started = true;
								Call(behaviour, "Start");
							}
							Call(behaviour, step);
						}
			foreach (Object obj in destroys.Where(d => d.Value <= 0f).Select(d => d.Key).ToList())
			{
				destroys.Remove(obj);
				obj.Remove();
			}
			if (load.HasValue)
			{
				Objects.ToList().ForEach(go => go.Remove());
				destroys.Clear();
				Application.loadedLevel = load.Value;
				load = null;
				Scenes[Application.loadedLevel]();
			}
		}

		// As in Unity, an exception in a script is logged and the frame goes on.
		internal static void Call(object target, string method)
		{
			try
			{
				target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}
	}

	public static class Application
	{
		public static string persistentDataPath;
		public static int targetFrameRate;
		public static int loadedLevel;

		// The scene changes at the end of the frame.
		public static void LoadLevel(int index)
		{
			if (EngineHost.Scenes.ContainsKey(index))
				EngineHost.load = index;
			else
				Debug.Log("Level " + index + " is not in the build");
		}

		public static void Quit() { EngineHost.Quit = true; }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static int frameCount;
	}

	public static class Screen
	{
		public static bool lockCursor;
		public static int width = 800, height = 600;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("Log: " + message); }
	}

	public static class QualitySettings
	{
		static int level;

		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }

		public static int GetQualityLevel() { return level; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	// A finger on the screen; position is in pixels from the bottom left.
	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public TouchPhase phase;

		// The same point in GUI coordinates, from the top left.
		internal Vector2 guiPosition { get { return new Vector2(position.x, Screen.height - position.y); } }
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
	}

	// GUI coordinates start at the top left.
	public static class GUI
	{
		public static int depth;

		public static void DrawTexture(Rect position, Texture2D image) { EngineHost.Drawn.Add(image.name); }

		// Follows a touch held inside the rect, else gives back the value it was handed.
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			foreach (Touch touch in Input.touches)
				if (position.Contains(touch.guiPosition))
					value = leftValue + (touch.position.x - position.x) / position.width * (rightValue - leftValue);
			return value;
		}
	}
}
