// Stand-in for Unity's runtime services and plain-state components: Input (set by a host),
// Application, Debug, PlayerPrefs (in memory), Camera (screen equals world), Resources (blank
// placeholder art, prefabs read from Resources/*.prefab files), sound, renderers and 2D physics
// as state only. Collisions and triggers are delivered by a host with SendMessage.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		public static int touchCount;
		public static bool multiTouchEnabled;
		/// <summary>Keys pressed in the coming frame; cleared when the frame ends.</summary>
		public static readonly HashSet<string> keysDown = new HashSet<string>();

		/// <summary>
		/// An unknown key name gives false here, while Unity throws an ArgumentException for it.
		/// </summary>
		public static bool GetKeyDown(string name) { return keysDown.Contains(name); }

		internal static void Reset()
		{
			mousePosition = Vector3.zero;
			acceleration = Vector3.zero;
			touchCount = 0;
			multiTouchEnabled = false;
			keysDown.Clear();
		}
	}

	public enum SystemLanguage { Chinese, ChineseSimplified, ChineseTraditional, English, Unknown }

	public static class Application
	{
		public static SystemLanguage systemLanguage = FromCulture(CultureInfo.CurrentUICulture);
		/// <summary>True once the application has quit.</summary>
		public static bool hasQuit;
		internal static bool quitCancelled;

		/// <summary>
		/// Only records the quit; Unity ends the player, and ignores the call in the Editor.
		/// </summary>
		public static void Quit() { hasQuit = true; }
		public static void CancelQuit() { quitCancelled = true; }

		internal static void Reset()
		{
			hasQuit = false;
			quitCancelled = false;
			systemLanguage = FromCulture(CultureInfo.CurrentUICulture);
		}

		private static SystemLanguage FromCulture(CultureInfo culture)
		{
			string n = culture.Name;
			if (n.StartsWith("zh-Hant") || n == "zh-TW" || n == "zh-HK" || n == "zh-MO") return SystemLanguage.ChineseTraditional;
			if (n.StartsWith("zh-")) return SystemLanguage.ChineseSimplified;
			if (n == "zh") return SystemLanguage.Chinese;
			return culture.TwoLetterISOLanguageName == "en" ? SystemLanguage.English : SystemLanguage.Unknown;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("warning: " + message); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live in memory only and go with DeleteAll or Engine.Reset, unlike Unity, which
		/// saves them to disk across runs.
		/// </summary>
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Random
	{
		private static readonly System.Random generator = new System.Random();
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// Camera.main here is the first Camera of any tag and is never null, while Unity returns
		/// the first enabled camera tagged MainCamera, or null.
		/// </summary>
		private static readonly Camera fallback = new Camera();

		/// <summary>The first camera in the scene, else one that stands outside it.</summary>
		public static Camera main { get { return FindObjectOfType<Camera>() ?? fallback; } }

		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public readonly Dictionary<string, Vector2> textureScales = new Dictionary<string, Vector2>();
		public void SetTextureScale(string propertyName, Vector2 scale) { textureScales[propertyName] = scale; }
	}

	public static class Resources
	{
		private static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		private static Dictionary<string, string> prefabFiles;

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static Object Load(string path, Type type)
		{
			string key = type.Name + ":" + path.ToLowerInvariant();
			if (assets.TryGetValue(key, out Object asset)) return asset;
			string last = path.Substring(path.LastIndexOf('/') + 1);
			if (type == typeof(Sprite)) asset = new Sprite { name = last };
			else if (type == typeof(AudioClip)) asset = new AudioClip { name = last };
			else if (PrefabFile(path) is string file) asset = Prefab.Read(file);
			if (asset != null) assets[key] = asset;
			return asset;
		}

		/// <summary>
		/// Completes at once and frees nothing, whereas Unity's call unloads unreferenced assets
		/// asynchronously.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true, progress = 1 }; }

		// Resources paths are looked up without regard to case, as on the devices.
		private static string PrefabFile(string path)
		{
			if (prefabFiles == null)
			{
				string root = Path.Combine(AppContext.BaseDirectory, "Resources");
				prefabFiles = Directory.Exists(root)
					? Directory.GetFiles(root, "*.prefab", SearchOption.AllDirectories).ToDictionary(f => Path.GetRelativePath(root, f).Replace('\\', '/').ToLowerInvariant(), f => f)
					: new Dictionary<string, string>();
			}
			prefabFiles.TryGetValue(path.ToLowerInvariant() + ".prefab", out string file);
			return file;
		}
	}

	// A prefab file is JSON: { "name", "tag", "size": [w, h], "components": { "Type": { "field": value } },
	// "children": [ ... ] }. A field that holds an object names the child that carries it ("." is the
	// prefab itself); other fields take the JSON value.
	internal static class Prefab
	{
		public static GameObject Read(string file)
		{
			using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
			{
				var fields = new List<(Component, JsonProperty)>();
				GameObject root = Build(doc.RootElement, null, fields);
				foreach (var (c, p) in fields)
				{
					FieldInfo f = c.GetType().GetField(p.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					object value = typeof(Object).IsAssignableFrom(f.FieldType)
						? Resolve(root, p.Value.GetString(), f.FieldType)
						: p.Value.Deserialize(f.FieldType, new JsonSerializerOptions { IncludeFields = true });
					f.SetValue(c, value);
				}
				return root;
			}
		}

		private static GameObject Build(JsonElement e, Transform parent, List<(Component, JsonProperty)> fields)
		{
			var go = new GameObject(e.GetProperty("name").GetString(), true);
			if (e.TryGetProperty("tag", out JsonElement tag)) go.tag = tag.GetString();
			if (e.TryGetProperty("size", out JsonElement size))
			{
				((RectTransform)go.transform).sizeDelta = new Vector2(size[0].GetSingle(), size[1].GetSingle());
			}
			go.transform.SetParent(parent, false);
			if (e.TryGetProperty("components", out JsonElement components))
			{
				foreach (JsonProperty c in components.EnumerateObject())
				{
					Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(c.Name) ?? a.GetType("UnityEngine." + c.Name) ?? a.GetType("UnityEngine.UI." + c.Name)).First(t => t != null);
					Component component = go.AddComponent(type);
					foreach (JsonProperty p in c.Value.EnumerateObject()) fields.Add((component, p));
				}
			}
			if (e.TryGetProperty("children", out JsonElement children))
			{
				foreach (JsonElement child in children.EnumerateArray()) Build(child, go.transform, fields);
			}
			return go;
		}

		private static object Resolve(GameObject root, string path, Type type)
		{
			GameObject go = root;
			foreach (string part in path.Split('/').Where(p => p != "."))
			{
				go = go.transform.Cast<Transform>().First(t => t.name == part).gameObject;
			}
			return type == typeof(GameObject) ? go : go.GetComponent(type);
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		/// <summary>
		/// isPlaying stays true until Stop or Pause, since no time passes for the clip; in Unity it
		/// turns false when a non-looping clip ends.
		/// </summary>
		public bool isPlaying { get; private set; }
		private bool paused;
		/// <summary>The last clip played with PlayOneShot.</summary>
		public AudioClip lastOneShot;

		public void Play() { isPlaying = clip != null; paused = false; }
		public void Stop() { isPlaying = false; paused = false; }
		public void Pause() { paused = isPlaying; isPlaying = false; }
		public void UnPause() { if (paused) isPlaying = true; paused = false; }
		public void PlayOneShot(AudioClip oneShot) { lastOneShot = oneShot; }
	}

	public class Renderer : Component { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class LineRenderer : Renderer
	{
		private Vector3[] positions = new Vector3[2];
		private Material lineMaterial;

		public Material material { get { return lineMaterial ?? (lineMaterial = new Material()); } set { lineMaterial = value; } }

		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
		public Vector3 GetPosition(int index) { return positions[index]; }
		public void SetPositions(Vector3[] newPositions) { positions = (Vector3[])newPositions.Clone(); }
	}

	public class Animator : Behaviour
	{
		/// <summary>The last trigger set.</summary>
		public string trigger;
		public void SetTrigger(string name) { trigger = name; }
	}

	public class Rigidbody2D : Component
	{
		public bool isKinematic;
		public Vector2 velocity;
		/// <summary>The sum of the forces added.</summary>
		public Vector2 force;
		/// <summary>
		/// Forces only add up here and velocity never changes, unlike Unity, where the physics step
		/// applies them to the body.
		/// </summary>
		public void AddForce(Vector2 f) { force += f; }
	}

	public class Collider2D : Behaviour { }

	public class Collision2D
	{
		public Collision2D(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
	}
}
