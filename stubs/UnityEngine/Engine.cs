// A stand-in for the Unity engine: time, log, stored preferences, scene loading and input, which the
// host program (the example or a test) sets for each frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		public static float deltaTime = 0.02f;
	}

	public static class Debug {
		public static void Log(object message){
			Console.WriteLine(message);
		}
	}

	// Kept in memory; Save writes them to PlayerPrefs.txt in the working directory, read at first use.
	public static class PlayerPrefs {
		private const string FileName = "PlayerPrefs.txt";
		private static Dictionary<string, string> prefs = File.Exists(FileName)
			? File.ReadAllLines(FileName).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
			: new Dictionary<string, string>();

		public static int GetInt(string key){
			string value;
			int number;
			return prefs.TryGetValue(key, out value) && int.TryParse(value, out number) ? number : 0;
		}

		public static void SetInt(string key, int value){
			prefs[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static void SetFloat(string key, float value){
			prefs[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static void Save(){
			File.WriteAllLines(FileName, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Application {
		public static string loadedLevelName;

		public static RuntimePlatform platform {
			get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : RuntimePlatform.LinuxPlayer; }
		}

		public static void LoadLevel(string name){
			loadedLevelName = name;
			Debug.Log("LoadLevel: " + name);
		}
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static string buttonDown;

		public static int touchCount { get { return touches.Length; } }

		public static bool GetButtonDown(string buttonName){
			return buttonName == buttonDown;
		}
	}
}
