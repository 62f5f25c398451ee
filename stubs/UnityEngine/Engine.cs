/*
 * Stand-in for the Unity engine's frame loop and services, not the engine itself: levels loaded by
 * a builder that the host registers, the order of the script messages in a frame, coroutines, game
 * time, the screen, touch and key input fed by the host, PlayerPrefs kept in memory, and the log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// What the host drives: it starts the game at build level 0 and runs frames of 0.02 s.
	/// </summary>
	public static class Engine
	{
		public const float frameTime = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static string[] levels;
		public static string loadedLevel;
		public static bool quit;
		internal static string pendingLevel;
		static Action<string> builder;
		static bool loading;
		static long frame;
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resumeAt;
		}

		/// <summary>
		/// Starts a new game: no objects, no saved preferences, time 0, then build level 0.
		/// </summary>
		public static void Start(string[] buildLevels, Action<string> levelBuilder)
		{
			levels = buildLevels;
			builder = levelBuilder;
			objects.Clear();
			routines.Clear();
			PlayerPrefs.values.Clear();
			Input.touches = new Touch[0];
			Input.keysDown.Clear();
			frame = 0;
			quit = false;
			Time.time = 0;
			Load(levels[0]);
		}

		/// <summary>
		/// One frame: Start for scripts not yet started, Update, the coroutines, LateUpdate and
		/// OnPreRender; then destroyed objects go, and a level asked for is loaded and started.
		/// </summary>
		public static void Frame()
		{
			Time.time = (float)(frame * (double)frameTime);
			Time.deltaTime = frameTime;
			StartAll();
			Call("Update");
			foreach (Routine routine in routines.ToArray())
			{
				if (!routine.owner.gameObject.active || routine.owner.gameObject.destroyed)
				{
					routines.Remove(routine);
				}
				else if (Time.time >= routine.resumeAt)
				{
					Step(routine);
				}
			}
			Call("LateUpdate");
			Call("OnPreRender");
			frame++;
			objects.RemoveAll(o => o.destroyed);
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		/// <summary>
		/// The two objects touched: each script of each one gets the message, with the other's
		/// collider for a trigger, or a Collision naming the other for OnCollisionEnter.
		/// </summary>
		public static void Contact(GameObject a, GameObject b, string message)
		{
			List<MonoBehaviour> onA = a.Behaviours();
			List<MonoBehaviour> onB = b.Behaviours();
			foreach (MonoBehaviour behaviour in onB)
			{
				Send(behaviour, message, Other(a, message));
			}
			foreach (MonoBehaviour behaviour in onA)
			{
				Send(behaviour, message, Other(b, message));
			}
		}

		static object Other(GameObject other, string message)
		{
			if (message == "OnCollisionEnter")
			{
				return new Collision { gameObject = other };
			}
			return other.GetComponent<Collider>();
		}

		static void Load(string level)
		{
			foreach (GameObject o in objects)
			{
				if (!o.destroyed && o.active)
				{
					foreach (MonoBehaviour behaviour in o.Behaviours())
					{
						if (behaviour.awoken && behaviour.enabled)
						{
							Send(behaviour, "OnDisable");
						}
					}
				}
				o.destroyed = true;
			}
			objects.Clear();
			routines.Clear();
			loadedLevel = level;
			loading = true;
			builder(level);
			loading = false;
			foreach (GameObject o in objects.ToArray())
			{
				Wake(o);
			}
			StartAll();
		}

		/// <summary>
		/// Start for the running scripts that have not had it, before their first Update.
		/// </summary>
		static void StartAll()
		{
			foreach (MonoBehaviour behaviour in Running())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
		}

		/// <summary>
		/// Awake for the object's scripts that have not had it, while the object is on and no
		/// level is being built.
		/// </summary>
		internal static void Wake(GameObject o)
		{
			if (loading || o.destroyed || !o.active)
			{
				return;
			}
			foreach (MonoBehaviour behaviour in o.Behaviours())
			{
				if (!behaviour.awoken && o.active)
				{
					behaviour.awoken = true;
					Send(behaviour, "Awake");
				}
			}
		}

		internal static void SetActive(GameObject o, bool value)
		{
			List<Transform> subtree = o.transform.Subtree();
			List<bool> before = subtree.ConvertAll(t => t.gameObject.active);
			o.self = value;
			for (int i = 0; i < subtree.Count; i++)
			{
				GameObject each = subtree[i].gameObject;
				if (before[i] && !each.active && !each.destroyed)
				{
					foreach (MonoBehaviour behaviour in each.Behaviours())
					{
						if (behaviour.awoken && behaviour.enabled)
						{
							Send(behaviour, "OnDisable");
						}
					}
				}
				else if (!before[i])
				{
					Wake(each);
				}
			}
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
			{
				all.AddRange(o.Behaviours());
			}
			foreach (MonoBehaviour behaviour in all)
			{
				if (behaviour.awoken && behaviour.enabled && !behaviour.gameObject.destroyed && behaviour.gameObject.active)
				{
					yield return behaviour;
				}
			}
		}

		static void Call(string message)
		{
			foreach (MonoBehaviour behaviour in Running())
			{
				if (behaviour.started)
				{
					Send(behaviour, message);
				}
			}
		}

		/// <summary>
		/// Calls the named method of the script if it has one, with the arguments where the method
		/// takes them; an exception it throws is printed, as the engine logs it, and play goes on.
		/// </summary>
		internal static void Send(MonoBehaviour target, string message, params object[] args)
		{
			(Type, string) key = (target.GetType(), message);
			if (!methods.TryGetValue(key, out MethodInfo method))
			{
				method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = method;
			}
			if (method == null)
			{
				return;
			}
			try
			{
				method.Invoke(target, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Report(target, message, e.InnerException);
			}
		}

		static void Report(MonoBehaviour target, string message, Exception e)
		{
			Console.WriteLine(e.GetType().Name + ": " + e.Message + " (" + target.GetType().Name + "." + message + ")");
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Step(routine);
		}

		static void Step(Routine routine)
		{
			bool more;
			try
			{
				more = routine.body.MoveNext();
			}
			catch (Exception e)
			{
				Report(routine.owner, "coroutine", e);
				more = false;
			}
			if (!more)
			{
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		/// <summary>
		/// The level is loaded at the end of this frame: the current one unloads, then the
		/// host's builder makes the next.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}

		public static void LoadLevel(int index)
		{
			LoadLevel(Engine.levels[index]);
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public enum KeyCode
	{
		Escape
	}

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>
	/// The host sets the touches and the keys that go down for the next frame.
	/// </summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static readonly List<KeyCode> keysDown = new List<KeyCode>();

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();

		public static IEnumerable<KeyValuePair<string, int>> all
		{
			get { return values; }
		}

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("error: " + message);
		}
	}
}
