// Stand-in for UnityEngine.Application, Screen and SystemInfo. LoadLevel asks the host to load the
// scene; the player's data folder comes from the GAME_DATA_PATH setting.
using System;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { IPhonePlayer, Android }

	public static class Application
	{
		public static int targetFrameRate { get; set; }
		public static bool isEditor { get { return false; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		/// <summary>The language of the machine's UI culture; Unknown when it is none of SystemLanguage's.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				SystemLanguage language;
				string name = System.Globalization.CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0];
				return Enum.TryParse(name, out language) ? language : SystemLanguage.Unknown;
			}
		}

		/// <summary>The folder named by the GAME_DATA_PATH environment variable, else ./data.</summary>
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
				path = Path.GetFullPath(string.IsNullOrEmpty(path) ? "data" : path);
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static void LoadLevel(string name)
		{
			Debug.Log("Application.LoadLevel " + name);
			EngineLoop.requestedLevel = name;
		}

		public static float GetStreamProgressForLevel(string levelName) { return 1f; }
		public static float GetStreamProgressForLevel(int levelIndex) { return 1f; }

		public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			EngineLoop.quitRequested = true;
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
	}
}
