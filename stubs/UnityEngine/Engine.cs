// Stand-in for the Unity engine (4.x API): scenes, time, input, settings, sound and the small
// value types, with only the members that this project calls. No device, window or audio here.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		// The scenes in build order, each with a builder that creates its objects (the host fills it).
		public static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>> ();
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; }
		public static bool isQuitting { get; private set; }
		static int pending = -1;

		public static void LoadLevel (int index)
		{
			pending = index;
		}

		public static void LoadLevel (string name)
		{
			int index = scenes.FindIndex (s => s.Key == name);
			if (index < 0)
				Debug.Log ("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else
				LoadLevel (index);
		}

		public static void LoadLevelAsync (string name)
		{
			LoadLevel (name);
		}

		// At the end of the frame: every object goes, the builder runs, then Awake.
		internal static void SwitchScene ()
		{
			if (pending < 0)
				return;
			loadedLevel = pending;
			loadedLevelName = scenes [pending].Key;
			pending = -1;
			PlayerLoop.Clear ();
			scenes [loadedLevel].Value ();
			foreach (GameObject g in PlayerLoop.objects.ToArray ())
				PlayerLoop.Wake (g);
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL " + url);
		}

		public static void Quit ()
		{
			isQuitting = true;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	// No keyboard or pad here.
	public static class Input
	{
		public static float GetAxisRaw (string axis)
		{
			return 0;
		}

		public static bool GetButton (string button)
		{
			return false;
		}
	}

	// The player's log, on standard error, so that standard output stays the screen.
	public static class Debug
	{
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		static T Get<T> (string key, T defaultValue)
		{
			object value;
			return prefs.TryGetValue (key, out value) && value is T ? (T)value : defaultValue;
		}

		public static int GetInt (string key, int defaultValue = 0) { return Get (key, defaultValue); }
		public static float GetFloat (string key, float defaultValue = 0) { return Get (key, defaultValue); }
		public static string GetString (string key, string defaultValue = "") { return Get (key, defaultValue); }
		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static void SetFloat (string key, float value) { prefs [key] = value; }
		public static void SetString (string key, string value) { prefs [key] = value; }
		public static void DeleteAll () { prefs.Clear (); }
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }

		public static void SetResolution (int w, int h, bool fullscreen)
		{
			width = w;
			height = h;
		}
	}

	public static class Resources
	{
		// A texture named after the file when Resources/<path>.png ships beside the build, else null.
		public static Object Load (string path, Type type)
		{
			return File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D { name = path } : null;
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class AudioClip : Object
	{
	}

	// No audio device here: a clip played is only logged.
	public static class AudioSource
	{
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			Debug.Log ("Sound " + clip.name);
		}
	}

	public class Camera : Component
	{
		public static Camera main {
			get {
				GameObject g = GameObject.FindGameObjectWithTag ("MainCamera");
				return g == null ? null : g.GetComponent<Camera> ();
			}
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum iPhoneNetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaWiFiNetwork
	}

	// No network device here.
	public static class iPhoneSettings
	{
		public static iPhoneNetworkReachability internetReachability { get { return iPhoneNetworkReachability.NotReachable; } }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	// Holds the Euler angles in degrees: no rotation maths is done here.
	public struct Quaternion
	{
		public float x, y, z;

		public Quaternion (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public static class Mathf
	{
		public static int CeilToInt (float f)
		{
			return (int)Math.Ceiling (f);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		// max is excluded
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}

		public static Vector2 insideUnitCircle {
			get {
				double angle = random.NextDouble () * 2 * Math.PI, radius = Math.Sqrt (random.NextDouble ());
				return new Vector2 ((float)(radius * Math.Cos (angle)), (float)(radius * Math.Sin (angle)));
			}
		}
	}
}
