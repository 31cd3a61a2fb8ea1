// Stand-in for the game engine (namespaces UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement
// and UnityEngine.SocialPlatforms). It is not the engine: it holds only the members that src/ calls,
// kept plain. Host, at the bottom, does what the engine does between those calls: it keeps the
// loaded scene's objects, runs frames (Start once, then Update, then what waits for the end of the
// frame) and keeps the log of every outside effect, which the example prints and the tests read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Stubs;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Sprite { public string name; }

	public class Transform { public Vector3 position { get; set; } }

	public class GameObject
	{
		public string name;
		public Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();

		/// <summary>A new object belongs to the loaded scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			Host.Objects.Add(this);
		}

		public static GameObject Find(string name) => Host.Objects.Find(o => o.name == name);

		/// <summary>As in the engine, a behaviour's Awake runs as soon as it is added.</summary>
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Host.Call(c, "Awake");
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
	}

	public class Component
	{
		public string name;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponents<T>() => gameObject.GetComponents<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>Runs the routine up to its first yield; it goes on at the end of the frame.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Host.EndOfFrame.Add(routine);
		}
	}

	public class WaitForEndOfFrame { }

	public class Canvas : Component { public bool enabled; }

	public class AudioSource : Component
	{
		public void Play() => Host.Log.Add("audio " + name);
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Host.KeysDown.Contains(key);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		public static int GetInt(string key, int defaultValue) => Host.Prefs.TryGetValue(key, out int v) ? v : defaultValue;
		public static int GetInt(string key) => GetInt(key, 0);
		public static void SetInt(string key, int value) => Host.Prefs[key] = value;
	}

	public static class Screen
	{
		public static int height => 1920;
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Application
	{
		public static int targetFrameRate { get; set; }
		public static void OpenURL(string url) => Host.Log.Add("url " + url);

		public static void Quit()
		{
			Host.Log.Add("quit");
			Host.QuitRequested = true;
		}
	}

	public static class Random
	{
		public static int Range(int min, int max) => Host.Rng.Next(min, max);
	}

	public static class Mathf
	{
		public static float Sin(float f) => (float)Math.Sin(f);
	}
}

namespace UnityEngine.UI
{
	public class Image : Component { public Sprite sprite; }

	public class Text : Component
	{
		public string text;
		public Color color;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The engine loads the scene after the frame; the host does that.</summary>
		public static void LoadScene(string sceneName)
		{
			Host.Log.Add("load scene " + sceneName);
			Host.SceneRequested = sceneName;
		}
	}
}

namespace Stubs
{
	using UnityEngine;

	public static class Host
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly List<string> Log = new List<string>();
		public static string SceneRequested;
		public static bool QuitRequested;
		internal static readonly Dictionary<string, int> Prefs = new Dictionary<string, int>();
		internal static readonly List<IEnumerator> EndOfFrame = new List<IEnumerator>();
		internal static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
		internal static readonly System.Random Rng = new System.Random();

		/// <summary>A new run: nothing stored, time at 0 and running, the audio pool empty.</summary>
		public static void Reset()
		{
			UnloadScene();
			Log.Clear();
			Prefs.Clear();
			QuitRequested = false;
			Time.time = 0f;
			Time.timeScale = 1f;
			AndroidNativeAudio.Reset();
		}

		public static void UnloadScene()
		{
			Objects.Clear();
			EndOfFrame.Clear();
			SceneRequested = null;
		}

		/// <summary>
		/// One frame: time moves on by its length times timeScale, the input (taps, a key) comes in,
		/// every behaviour not started yet gets Start, then each gets Update, then the routines that
		/// wait for the end of the frame go on.
		/// </summary>
		public static void Frame(float length, Action input = null, KeyCode? key = null)
		{
			Time.deltaTime = length * Time.timeScale;
			Time.time += Time.deltaTime;
			if (key != null)
				KeysDown.Add(key.Value);
			input?.Invoke();
			List<MonoBehaviour> behaviours = Objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in behaviours)
				Call(b, "Update");
			foreach (IEnumerator routine in EndOfFrame.ToList())
				if (!routine.MoveNext())
					EndOfFrame.Remove(routine);
			KeysDown.Clear();
		}

		/// <summary>Calls a lifecycle or click method by name, private or public, if the script has it.</summary>
		public static void Call(object target, string method)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				m?.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
