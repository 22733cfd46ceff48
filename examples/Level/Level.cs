// The example: it does Unity's part for a level (the scene, the frames, the taps and the rendering)
// so that a person plays it from typed commands. Tests play a level through it too.
using System;
using UnityEngine;

public class Level {
	public static readonly string[] BuildSettings = { "manue", "Level1", "Level2", "Level3", "Level4", "Level5" };
	const string Commands = "Commands: wait S (S seconds of play pass), tap X Y (in screen pixels from the top left), health N, score N, zoom (the zoom slider on or off)";

	public gui_script hud;
	public GameObject[] tagged;
	public WaterTile[] tiles;
	public Camera mainCamera;

	public Level (int width, int height) {
		Screen.width = width;
		Screen.height = height;
		Time.time = 0;
		Application.scenes = BuildSettings;
		Application.LoadLevel(1);
		Application.EndFrame();
		Build();
	}

	/// <summary>
	/// Builds the level scene as its scene file would, then starts it as Unity does: each
	/// component's Awake as it is added, then Start.
	/// </summary>
	public void Build () {
		GameObject hudObject = new GameObject("HUD");
		hudObject.AddComponent<AudioSource>();
		hud = hudObject.AddComponent<gui_script>();
		foreach (string texture in new[] { "h01", "h02", "h03", "h04", "h05", "h06", "h07", "h08", "h09", "h10", "h11", "h12", "fir", "zoom" })
			typeof(gui_script).GetField(texture).SetValue(hud, new Texture2D { name = texture });

		string[] tags = { "dianasor", "joyestack", "gun" };
		tagged = new GameObject[tags.Length];
		for (int i = 0; i < tags.Length; i++)
			tagged[i] = new GameObject(tags[i]) { tag = tags[i] };

		GameObject water = new GameObject("Water");
		water.AddComponent<PlanarReflection>();
		water.AddComponent<WaterBase>();
		tiles = new WaterTile[2];
		for (int i = 0; i < tiles.Length; i++) {
			tiles[i] = new GameObject("WaterTile " + i).AddComponent<WaterTile>();
			tiles[i].transform.parent = water.transform;
			tiles[i].transform.position = new Vector3(10 * i, 1, 0);
		}

		mainCamera = new GameObject("Main Camera").AddComponent<Camera>();
		mainCamera.transform.position = new Vector3(0, 10, -10);
		mainCamera.transform.forward = new Vector3(0, -0.7071f, 0.7071f);

		hudObject.SendMessage("Start");
		foreach (WaterTile tile in tiles)
			tile.gameObject.SendMessage("Start");
	}

	/// <summary>
	/// One frame: the HUD's Update and OnGUI, then each water tile rendered from the main camera; a
	/// level asked for loads after it. False when the menu loads, which ends the example.
	/// </summary>
	public bool Frame () {
		Console.WriteLine("Frame at " + Time.timeSinceLevelLoad + " s of " + Application.loadedLevelName);
		hud.gameObject.SendMessage("Update");
		hud.gameObject.SendMessage("OnGUI");
		Input.tap = null;
		Camera.current = mainCamera;
		foreach (WaterTile tile in tiles)
			tile.gameObject.SendMessage("OnWillRenderObject");
		if (!Application.EndFrame())
			return true;
		if (Application.loadedLevel == 0) {
			Console.WriteLine("The menu scene is not part of this project: the example ends.");
			return false;
		}
		Build();
		return true;
	}

	/// <summary>Runs one command, then a frame; false when the example ends.</summary>
	public bool Run (string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x = 0, y = 0;
		bool numbers = (words.Length < 2 || float.TryParse(words[1], out x)) && (words.Length < 3 || float.TryParse(words[2], out y));
		string form = words.Length > 0 && numbers ? words[0] + " " + (words.Length - 1) : "";
		if (form == "wait 1") {
			Time.time += x * Time.timeScale;
			Time.timeSinceLevelLoad += x * Time.timeScale;
		} else if (form == "tap 2") {
			Input.tap = new Vector3(x, y, 0);
		} else if (form == "health 1") {
			gui_script.HEALTH = (int)x;
		} else if (form == "score 1") {
			gui_script.currentscore = (int)x;
		} else if (form == "zoom 0") {
			gui_script.ShowZoomSlider = !gui_script.ShowZoomSlider;
		} else {
			Console.WriteLine(Commands);
			return true;
		}
		return Frame();
	}

	static void Main (string[] args) {
		Level level = args.Length == 2 ? new Level(int.Parse(args[0]), int.Parse(args[1])) : new Level(800, 480);
		Console.WriteLine(Commands);
		string line;
		while ((line = Console.ReadLine()) != null && level.Run(line)) {
		}
	}
}
