/*
 * Drives the example Game with its text commands and checks the scripts' effects through scene
 * objects, the static battery counters, the status line and the printed output. Each test builds a
 * fresh Game, whose constructor clears the shared scene and saved ints. The test constructor then
 * captures console output and runs one empty line, so every script has had its first frame.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static UserInterface;

// One class, as the stand-in's state is static: the tests run one at a time, each on a fresh scene.
public class JobTests {
	StringWriter Out = new ();
	Game game = new ();

	public JobTests () {
		// This is set after the Game field is built, so lines printed while the old scene is
		// destroyed are not captured.
		Console.SetOut (Out);
		game.Run ("");
	}

	/// <summary>
	/// Counts occurrences as pieces minus one: "a x a" split on "a" gives three pieces, so 2.
	/// </summary>
	int Count (string text) => Out.ToString ().Split (text).Length - 1;

	[Fact]
	public void MenuShowsAdPlaysAndQuits () {
		Assert.Equal (2, Count ("interstitial ad shown"));
		Assert.EndsWith ("scene Game", game.Run ("play"));
		Assert.True (game.Menu.LoadingPanel.activeSelf);
		game.Run ("exit");
		Assert.True (Application.quitting);
	}

	[Fact]
	public void CameraRaisesAfterDelayAndLowersAtOnce () {
		var p = game.Player;
		string State () => $"{p.point_Light.gameObject.activeSelf} {p.Hand.enabled} {p.CameraObj.activeSelf} {p.Filter.activeSelf} {p.BatteryUsing}";
		game.Run ("camera");
		// The camera frame plus 35 frames make 0.72 s, still lowered; 5 more frames reach 0.82 s,
		// by which time it is raised.
		game.Run ("wait 0.7");
		Assert.Equal ("False True True False False", State ());
		game.Run ("wait 0.1");
		Assert.Equal ("True False False True True", State ());
		game.Run ("camera");
		Assert.Equal ("False True True False False", State ());
	}

	[Fact]
	public void EscapeLoadsMenu () => Assert.EndsWith ("scene HorrorMenu", game.Run ("escape"));

	[Fact]
	public void BatteryDrainsAndSpendsPacks () {
		Assert.StartsWith ("battery 3 packs 2", game.Run ("camera"));
		Assert.StartsWith ("battery 3 ", game.Run ("wait 20.5"));
		Assert.StartsWith ("battery 2 ", game.Run ("wait 1"));
		ActiveBattery = -1;
		Assert.Equal ((4, 1), (ActiveBattery, TotalBatery));
		TotalBatery = -3;
		ActiveBattery = -1;
		Assert.Equal ((-1, 0), (ActiveBattery, TotalBatery));
	}

	[Fact]
	public void DisplayRedrawsAndReloads () {
		var ui = game.Interface;
		string Shown () => ui.LightBatery.intensity + " " + string.Concat (Enumerable.Range (0, 5).Select (i => ui.BatteryUI.transform.GetChild (i).GetComponent<UnityEngine.UI.Image> ().enabled ? 1 : 0));
		Assert.Equal ("1.2 11110", Shown ());
		ActiveBattery = 0;
		Assert.Equal ("0.1 10000", Shown ());
		Assert.StartsWith ("battery 4 packs 1", game.Run ("reload"));
		TotalBatery = 0;
		ActiveBattery = 1;
		Assert.StartsWith ("battery 1 packs 0", game.Run ("reload"));
	}

	[Fact]
	public void GhostWaitsThenWalksEachWaypointAndIsGone () {
		var ghost = game.Ghost;
		var waypoints = Enumerable.Range (0, 3).Select (i => ghost.Path.transform.GetChild (i)).ToList ();
		// The ghost is still at its start after 2 s; walking to (8,8) puts the player about 2.8
		// from it, inside its Distance of 10.
		Assert.Contains ("ghost 10.0,10.0", game.Run ("wait 2"));
		game.Run ("walk 8 8");
		foreach (var w in waypoints) {
			Assert.False (w.GetComponent<MeshRenderer> ().enabled);
			Assert.Same (w, ghost.CurrentTarget);
			// Up to 50 frames, or 1 s, per waypoint; the next pass asserts the following waypoint,
			// so the order is checked.
			for (int i = 0; i < 50 && ghost.CurrentTarget == w; i++) game.Run ("");
		}
		Assert.Contains ("ghost gone", game.Run (""));
		Assert.Empty (GameObject.Scene.Intersect (waypoints.Select (w => w.gameObject)));
	}

	[Fact]
	public void LevelLoadsOnceWhenNear () {
		// The player is 6 from the exit, outside Distance 5; raising it to 7 brings the load,
		// which is counted once over five frames in range.
		game.Run ("walk -14 0");
		Assert.False (game.Menu.LoadingPanel.activeSelf);
		game.Exit.Distance = 7;
		game.Run ("wait 0.1");
		Assert.True (game.Menu.LoadingPanel.activeSelf);
		Assert.Equal (1, Count ("loading Level2"));
	}

	[Fact]
	public void DeathScreenRetriesAndExits () {
		game.Run ("play");
		game.Run ("retry");
		// One load comes from play and one from retry.
		Assert.Equal (2, Count ("loading Game"));
		Assert.EndsWith ("scene HorrorMenu", game.Run ("quit"));
	}
}
