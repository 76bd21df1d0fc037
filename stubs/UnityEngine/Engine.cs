// Stand-in for the Unity engine's player loop, coroutines and scene loading. A host (the example
// or a test) lays out a scene, then calls Engine.Frame to advance one frame by a time step:
// Start before a component's first Update, then FixedUpdate and Update on enabled components of
// active objects, then the coroutines that are due, then scene activation. Messages are found by
// name, private ones too, the most derived first.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		private static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<Routine> routines = new List<Routine>();
		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		private sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public object wait;
			public double resumeAt;
			public int frame;
			public Coroutine handle = new Coroutine();
		}

		internal static void Register(GameObject go) { objects.Add(go); }
		internal static void Unregister(GameObject go) { objects.Remove(go); }
		internal static List<GameObject> SceneObjects() { return objects.ToList(); }

		/// <summary>Advances the engine by one frame of the given length in seconds.</summary>
		public static void Frame(float deltaTime = 1f / 60f)
		{
			Time.deltaTime = deltaTime;
			Time.elapsed += deltaTime;
			Time.frameCount++;
			List<MonoBehaviour> behaviours = objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in behaviours)
			{
				if (!b.started && Live(b))
				{
					b.started = true;
					Send(b, "Start");
				}
			}
			foreach (string message in new[] { "FixedUpdate", "Update" })
			{
				foreach (MonoBehaviour b in behaviours)
				{
					if (b.started && Live(b)) Send(b, message);
				}
			}
			foreach (Routine r in routines.ToList())
			{
				if (r.frame != Time.frameCount && !r.handle.done && Due(r)) Step(r);
			}
			SceneManager.Advance();
			Input.keysDown.Clear();
		}

		/// <summary>Runs the given number of frames.</summary>
		public static void Frames(int count, float deltaTime = 1f / 60f)
		{
			for (int i = 0; i < count; i++) Frame(deltaTime);
		}

		/// <summary>The player asks to quit: OnApplicationQuit, then quit unless it was cancelled.</summary>
		public static void Quit()
		{
			Application.quitCancelled = false;
			foreach (MonoBehaviour b in objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
			{
				Send(b, "OnApplicationQuit");
			}
			if (!Application.quitCancelled) Application.Quit();
		}

		/// <summary>Empties the scene and the engine's state, for a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList())
			{
				if (go.transform.parent == null) go.DestroyTree();
			}
			objects.Clear();
			routines.Clear();
			Time.elapsed = 0;
			Time.deltaTime = 0;
			Time.frameCount = 0;
			Input.Reset();
			PlayerPrefs.DeleteAll();
			Application.Reset();
			SceneManager.Reset();
			NativeApp.Calls.Clear();
		}

		private static bool Live(MonoBehaviour b)
		{
			return !b.destroyed && b.isActiveAndEnabled;
		}

		private static MethodInfo FindMessage(Type type, string name)
		{
			if (messages.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				if (found != null) break;
			}
			messages[(type, name)] = found;
			return found;
		}

		internal static void Send(MonoBehaviour target, string name, object arg = null)
		{
			MethodInfo m = FindMessage(target.GetType(), name);
			if (m == null) return;
			try
			{
				object result = m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
				if (result is IEnumerator routine) StartCoroutine(target, routine);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body, frame = Time.frameCount };
			routines.Add(r);
			Step(r);
			return r.handle;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Routine r in routines.Where(r => r.owner == (object)owner).ToList())
			{
				r.handle.done = true;
				routines.Remove(r);
			}
		}

		private static bool Due(Routine r)
		{
			switch (r.wait)
			{
				case WaitForSeconds _: return Time.elapsed >= r.resumeAt - 1e-6;
				case AsyncOperation op: return op.isDone;
				case Coroutine c: return c.done;
				default: return true;
			}
		}

		private static void Step(Routine r)
		{
			r.frame = Time.frameCount;
			if (!r.body.MoveNext())
			{
				r.handle.done = true;
				routines.Remove(r);
				return;
			}
			r.wait = r.body.Current;
			if (r.wait is WaitForSeconds w) r.resumeAt = Time.elapsed + w.seconds;
		}
	}

	public sealed class Coroutine
	{
		internal bool done;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation
	{
		public virtual bool isDone { get; internal set; }
		public float progress { get; internal set; }
		public bool allowSceneActivation { get; set; } = true;
	}

	public static class Time
	{
		internal static double elapsed;
		public static float deltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		private static readonly List<(string name, AsyncOperation op)> pending = new List<(string, AsyncOperation)>();
		private static Scene active;

		/// <summary>Raised when a scene is activated, so that a host can lay the scene out.</summary>
		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			var op = new AsyncOperation();
			pending.Add((sceneName, op));
			return op;
		}

		// Loading takes a frame to reach 0.9; activation waits for allowSceneActivation, then the
		// objects not kept by DontDestroyOnLoad go and the new scene is announced.
		internal static void Advance()
		{
			foreach (var load in pending.ToList())
			{
				if (load.op.progress < 0.9f || !load.op.allowSceneActivation)
				{
					load.op.progress = 0.9f;
					continue;
				}
				pending.Remove(load);
				foreach (GameObject go in Engine.SceneObjects().Where(g => g.kept && g.transform.parent != null))
				{
					go.transform.SetParent(null, true);
				}
				foreach (GameObject go in Engine.SceneObjects().Where(g => !g.kept && g.transform.parent == null))
				{
					go.DestroyTree();
				}
				active = new Scene { name = load.name };
				load.op.progress = 1f;
				load.op.isDone = true;
				sceneLoaded?.Invoke(active, LoadSceneMode.Single);
			}
		}

		internal static void Reset()
		{
			pending.Clear();
			active = default;
			sceneLoaded = null;
		}
	}
}
