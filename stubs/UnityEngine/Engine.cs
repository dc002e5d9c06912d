// A stand-in for the Unity engine: time, screen, chance, log, scene loading and saved settings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Time {
		// Fixed steps run so far, counted by whatever runs the frames.
		internal static int steps;

		// 0.02 s a step, divided so that whole seconds come out exact.
		public static float time { get { return steps / 50f; } }
	}

	public static class Screen {
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) {
			return random.Next(min, max);
		}

		public static float Range(float min, float max) {
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.Error.WriteLine(message);
		}
	}

	public static class Application {
		// The scene asked for, loaded once the current frame ends.
		internal static string level;

		public static void LoadLevel(string name) {
			level = name;
		}
	}

	/// <summary>
	/// Settings kept in memory, read at first use from playerprefs.txt in the working directory and
	/// written back there by Save, one key=value a line.
	/// </summary>
	public static class PlayerPrefs {
		const string file = "playerprefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, string>();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file)) {
							int split = line.IndexOf('=');
							if (split > 0)
								values[line.Substring(0, split)] = line.Substring(split + 1);
						}
				}
				return values;
			}
		}

		public static int GetInt(string key) {
			string text;
			int value;
			Values.TryGetValue(key, out text);
			int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
			return value;
		}

		public static float GetFloat(string key) {
			string text;
			float value;
			Values.TryGetValue(key, out text);
			float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
			return value;
		}

		public static void SetInt(string key, int value) {
			Values[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static void SetFloat(string key, float value) {
			Values[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static void Save() {
			File.WriteAllLines(file, Values.Select(pair => pair.Key + "=" + pair.Value));
		}

		public static void DeleteAll() {
			values = new Dictionary<string, string>();
		}
	}
}
