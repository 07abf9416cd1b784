// The example: one scene of the scripts, run a frame after each line of standard input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static UserInterface;

/// <summary>
/// Builds one scene by hand, setting every reference the scripts read, then turns each text command
/// into input and frames and reports a status line.
/// </summary>
public class Game {
	public MenuCanvas Menu;
	public PlayerController Player;
	public UserInterfaceController Interface;
	public PathExplorer Ghost;
	public YourDeadScene Dead;
	public ifDistanceLevelChange Exit;

	public Game () {
		// Scene and PlayerPrefs are static, so a new Game first destroys the previous objects,
		// sending OnDestroy to their scripts, and drops saved ints.
		GameObject.Scene.ToList ().ForEach (MonoBehaviour.Destroy);
		PlayerPrefs.DeleteAll ();
		Menu = New ().AddComponent<MenuCanvas> ();
		Menu.LoadingPanel = New (null, false);
		// The tag must match the one DistanceCheck passes to FindWithTag.
		Player = new GameObject { tag = "PlayerMan" }.AddComponent<PlayerController> ();
		Player.OnCamera = New ().AddComponent<ETCButton> ();
		Player.OnReload = New ().AddComponent<ETCButton> ();
		Player.HandLeft = New ();
		Player.HandLeft.AddComponent<Animator> ();
		Player.Hand = Player.HandLeft.AddComponent<SkinnedMeshRenderer> ();
		Player.point_Light = New (null, false).AddComponent<Light> ();
		Player.Filter = New (null, false);
		Player.CameraObj = New ();
		Interface = New ().AddComponent<UserInterfaceController> ();
		Interface.BatteryUI = New ();
		// Five children, i from 0 to 4, which are read back by index.
		for (int i = 0; i <= 4; i++) New (Interface.BatteryUI).AddComponent<Image> ();
		Interface.LightBatery = Player.point_Light;
		Interface.BTReload = Player.OnReload;
		Ghost = New ().AddComponent<PathExplorer> ();
		Ghost.transform.position = new Vector3 (10, 0, 10);
		Ghost.DistanceCheck = Ghost.gameObject.AddComponent<DistanceCheck> ();
		Ghost.DistanceCheck.Distance = 10;
		Ghost.Path = New ();
		foreach (var (x, z) in new[] { (10, 14), (14, 14), (14, 10) })
			New (Ghost.Path).AddComponent<MeshRenderer> ().transform.position = new Vector3 (x, 0, z);
		Exit = New ().AddComponent<ifDistanceLevelChange> ();
		// A player at (-14,0,0) is 6 away from here, which is beyond Distance 5.
		Exit.transform.position = new Vector3 (-20, 0, 0);
		Exit.Level = "Level2";
		Exit.Distance = 5;
		Exit.LevelLoadPanel = Menu.LoadingPanel;
		Dead = New ().AddComponent<YourDeadScene> ();
	}

	static GameObject New (GameObject parent = null, bool active = true) {
		var g = new GameObject ();
		g.SetActive (active);
		if (parent != null) g.transform.SetParent (parent.transform);
		return g;
	}

	public string Run (string line) {
		// The padding keeps w[1] and w[2] present: "" splits to "", 0, 0 and "walk 8 8" splits to
		// walk, 8, 8, 0, 0.
		string[] w = (line + " 0 0").Split (' ');
		switch (w[0]) {
		case "camera": Player.OnCamera.onDown.Invoke (); break;
		case "reload": Player.OnReload.onDown.Invoke (); break;
		// Frame clears the key at its end, so the key is down for exactly one frame.
		case "escape": Input.pressed = KeyCode.Escape; break;
		case "walk": Player.transform.position = new Vector3 (float.Parse (w[1]), 0, float.Parse (w[2])); break;
		case "play": Menu.PlayMenu (); break;
		case "exit": Menu.PlayExit (); break;
		case "retry": Dead.Retry (); break;
		case "quit": Dead.Exit (); break;
		}
		// Steps of 0.02 s run until t drops under 0.01, which absorbs float drift: wait 0.1 runs 5
		// frames, any other command runs 1, and a bare wait runs none.
		for (float t = w[0] == "wait" ? float.Parse (w[1]) : 0.02f; t > 0.01f; t -= 0.02f) Engine.Frame (0.02f);
		var at = Ghost.transform.position;
		return $"battery {ActiveBattery} packs {TotalBatery} light {Player.point_Light.gameObject.activeSelf} ghost "
			+ (GameObject.Scene.Contains (Ghost.gameObject) ? $"{at.X:0.0},{at.Z:0.0}" : "gone") + $" scene {Application.loadedLevelName}";
	}

	static void Main () {
		var game = new Game ();
		// Starts with an empty line, so one frame runs before any input; the loop stops at the end
		// of input or after Application.Quit.
		for (string line = ""; line != null && !Application.quitting; line = Console.ReadLine ())
			Console.WriteLine (game.Run (line));
	}
}
