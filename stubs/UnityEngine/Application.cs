// A plain stand-in for the Unity engine: the screen, time, input, player prefs and level loading,
// as values and calls that the example sets and makes in Unity's place.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Screen {
		public static int width, height;
	}

	public static class Time {
		public static float time, timeSinceLevelLoad, timeScale = 1;
	}

	public enum KeyCode {
		None, Escape
	}

	public static class Input {
		// The key pressed in this frame; the example types none.
		public static KeyCode keyDown;
		// The frame's tap in screen pixels from the top left; the button that holds it takes it.
		public static Vector3? tap;

		public static bool GetKeyDown (KeyCode key) {
			return key == keyDown;
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt (string key, int value) {
			ints[key] = value;
			Console.WriteLine("PlayerPrefs " + key + " = " + value);
		}

		public static int GetInt (string key) {
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}
	}

	public static class Application {
		// The build settings: the scenes by index, which the example sets.
		public static string[] scenes = new string[0];
		public static int loadedLevel;
		public static string loadedLevelName;
		static int levelToLoad = -1;

		// As in Unity, a load takes effect after the frame.
		public static void LoadLevel (int index) {
			if (index < scenes.Length)
				levelToLoad = index;
			else
				Console.WriteLine("Level " + index + " is not in the build settings");
		}

		public static void LoadLevel (string name) {
			LoadLevel(Array.IndexOf(scenes, name));
		}

		/// <summary>
		/// Called by the example when a frame ends: a level asked for loads now, the old scene's objects
		/// go and its time starts at 0. True when a level loaded, for the example to build its scene.
		/// </summary>
		public static bool EndFrame () {
			if (levelToLoad < 0)
				return false;
			GameObject.scene.Clear();
			Time.timeSinceLevelLoad = 0;
			loadedLevel = levelToLoad;
			loadedLevelName = scenes[levelToLoad];
			levelToLoad = -1;
			Console.WriteLine("Loaded scene " + loadedLevel + ": " + loadedLevelName);
			return true;
		}
	}
}
