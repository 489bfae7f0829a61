/*
 * A stand-in of the Unity engine, not the engine: time, saved keys, the screen, sound, the camera
 * feed and the gyroscope, with only the members that the scene's scripts and the host in example/
 * call. Sound, the camera and the gyroscope are device stand-ins: sound prints a line, the camera
 * has no frames, and the host sets what the gyroscope reports.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// The frame's step times timeScale, as it stood when the frame began.
		/// </summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	/// <summary>
	/// Keys kept in one file, written at each change, so they survive the game's restart.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, float> values = new Dictionary<string, float>();
		static string file;

		/// <summary>
		/// The host names the file at the start of a run.
		/// </summary>
		public static void load(string path)
		{
			file = path;
			values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => float.Parse(p[1], CultureInfo.InvariantCulture)) : new Dictionary<string, float>();
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static float GetFloat(string key)
		{
			return values.TryGetValue(key, out float value) ? value : 0;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
			File.WriteAllLines(file, values.Select(p => p.Key + "\t" + p.Value.ToString("R", CultureInfo.InvariantCulture)));
		}
	}

	public static class Screen
	{
		public static int width = 1080, height = 1920;
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Console.WriteLine("opens " + url);
		}
	}

	public static class SystemInfo
	{
		public static bool supportsGyroscope = true;
	}

	public static class Input
	{
		public static Gyroscope gyro = new Gyroscope();
	}

	public class Gyroscope
	{
		public bool enabled;
		/// <summary>
		/// Set by the host: how the phone is held, in the gyroscope's right-handed frame.
		/// </summary>
		public Quaternion attitude = Quaternion.identity;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play()
		{
			Console.WriteLine("sound: " + clip?.name);
		}

		public void Stop()
		{
		}
	}

	public class Texture : Object
	{
	}

	public class WebCamTexture : Texture
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Sprite : Object
	{
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		public Vector2 anchoredPosition;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
	}
}
