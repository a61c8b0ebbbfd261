// Stand-in for the Unity engine's application, storage, resources, log and social services.
// Application records what was asked of it; the local user always signs in.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName = "", openedURL;
		public static bool quit;
		public static SystemLanguage systemLanguage = SystemLanguage.English;

		public static void OpenURL(string url)
		{
			openedURL = url;
		}

		public static void Quit()
		{
			quit = true;
		}

		public static void LoadLevel(string name)
		{
			GameObject.all.Clear();
			loadedLevelName = name;
		}
	}

	public enum SystemLanguage { Chinese, English }

	public static class PlayerPrefs
	{
		private static Dictionary<string, string> strings = new Dictionary<string, string>();

		public static string GetString(string key) => strings.TryGetValue(key, out string value) ? value : "";

		public static void SetString(string key, string value)
		{
			strings[key] = value;
		}

		public static void Save()
		{
		}
	}

	public static class Resources
	{
		// Resources/PATH.txt beside the program, or null.
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { text = File.ReadAllText(file) } : null;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Social
	{
		// Sign-in stand-in: the local user signs in.
		public static class localUser
		{
			public static void Authenticate(Action<bool> callback)
			{
				callback(true);
			}
		}
	}

	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max)
		{
		}
	}

	public class HideInInspector : Attribute
	{
	}
}
