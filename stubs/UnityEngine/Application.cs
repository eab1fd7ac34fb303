// Stand-in for Unity 4's Application, PlayerPrefs and Debug (UnityEngine) on Android. Files land
// under the system's temp folder, in <temp>/<app>/storage, laid out as a phone's storage.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Application
	{
		static string dataPath;

		// Four levels below the storage root, as on Android: storage/Android/data/<app>/files.
		public static string persistentDataPath {
			get {
				if (dataPath == null) {
					string app = Assembly.GetEntryAssembly ().GetName ().Name;
					dataPath = Path.Combine (Path.GetTempPath (), app, "storage", "Android", "data", app, "files");
					Directory.CreateDirectory (dataPath);
				}
				return dataPath;
			}
		}

		public static int loadedLevel { get; private set; }

		// The host unloads the scene and builds the next.
		public static void LoadLevel (int index)
		{
			loadedLevel = index;
			Debug.Log ("LoadLevel " + index);
		}

		public static void Quit () { Debug.Log ("Quit"); }

		public static void OpenURL (string url) { Debug.Log ("OpenURL " + url); }

		// There is no renderer: the screenshot is a blank 1x1 PNG, at the path Unity on Android
		// resolves the name to.
		public static void CaptureScreenshot (string filename)
		{
			File.WriteAllBytes (persistentDataPath + "/" + filename, Convert.FromBase64String ("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII="));
		}
	}

	// Kept in a file under persistentDataPath on Save, so a later start reads them back.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;

		static string FilePath { get { return Path.Combine (Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, int> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, int> ();
					if (File.Exists (FilePath))
						foreach (string[] pair in File.ReadAllLines (FilePath).Select (l => l.Split ('\t')))
							values [pair [0]] = int.Parse (pair [1]);
				}
				return values;
			}
		}

		public static int GetInt (string key)
		{
			int value;
			Values.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value) { Values [key] = value; }

		public static bool HasKey (string key) { return Values.ContainsKey (key); }

		public static void Save () { File.WriteAllLines (FilePath, Values.Select (p => p.Key + "\t" + p.Value)); }

		public static void DeleteAll () { Values.Clear (); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}
}
