// Stand-in for the Unity engine's Application and PlayerPrefs (Unity is not to be had here): prefs
// are kept as text and saved as key=value lines in prefs.txt in persistentDataPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public enum SystemLanguage { English, French, German, Polish }

	public enum UserAuthorization { Microphone }

	public static class Application
	{
		/// <summary>Four levels under the home folder, as a desktop player has it.</summary>
		public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "DefaultCompany", "Girl");
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static string loadedLevelName;

		static readonly byte[] blankPng = {
			0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0x00, 0x00, 0x00, 0x0D, 0x49, 0x48, 0x44, 0x52, 0x00, 0x00, 0x00, 0x01,
			0x00, 0x00, 0x00, 0x01, 0x08, 0x02, 0x00, 0x00, 0x00, 0x90, 0x77, 0x53, 0xDE, 0x00, 0x00, 0x00, 0x0C, 0x49, 0x44, 0x41,
			0x54, 0x78, 0xDA, 0x63, 0xF8, 0xFF, 0xFF, 0x3F, 0x00, 0x05, 0xFE, 0x02, 0xFE, 0x33, 0x12, 0x95, 0x14, 0x00, 0x00, 0x00,
			0x00, 0x49, 0x45, 0x4E, 0x44, 0xAE, 0x42, 0x60, 0x82 };

		public static void LoadLevel(string name)
		{
			// Only the name is recorded, unlike Unity, which replaces the scene; the example host
			// rebuilds it on its next frame.
			loadedLevelName = name;
		}

		public static void Quit()
		{
			// Sets Engine.quit instead of closing the player as Unity does; the host loop stops on
			// it.
			Engine.quit = true;
		}

		/// <summary>A renderer is not rebuilt: the picture is one blank pixel.</summary>
		public static void CaptureScreenshot(string filename)
		{
			File.WriteAllBytes(Path.GetFullPath(Path.Combine(persistentDataPath, filename)), blankPng);
		}

		public static bool HasUserAuthorization(UserAuthorization mode)
		{
			// Always grants, whereas Unity reports whether the user allowed the device.
			return true;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs;

		static string file { get { return Path.Combine(Application.persistentDataPath, "prefs.txt"); } }

		static Dictionary<string, string> Prefs()
		{
			if (prefs == null) {
				prefs = new Dictionary<string, string>();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file)) {
						int eq = line.IndexOf('=');
						if (eq > 0)
							prefs[line.Substring(0, eq)] = line.Substring(eq + 1);
					}
			}
			return prefs;
		}

		public static bool HasKey(string key)
		{
			return Prefs().ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return int.TryParse(GetString(key), out value) ? value : defaultValue;
		}

		public static string GetString(string key)
		{
			return GetString(key, string.Empty);
		}

		public static string GetString(string key, string defaultValue)
		{
			string value;
			return Prefs().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void SetFloat(string key, float value)
		{
			SetString(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void SetString(string key, string value)
		{
			Prefs()[key] = value;
		}

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pref in Prefs())
				lines.Add(pref.Key + "=" + pref.Value);
			File.WriteAllLines(file, lines);
		}

		public static void DeleteAll()
		{
			prefs = new Dictionary<string, string>();
		}
	}
}
