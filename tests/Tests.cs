/*
 * Drives the game through Program.Build and Program.Step, one engine frame per step, and checks
 * console output, PlayerPrefs, component fields and what the stubs record. xUnit makes a new
 * instance for each test, so the constructor's Reset empties the scene and PlayerPrefs and each
 * test gets its own captured output. Engine.Reset leaves OneSignal tags and scheduled
 * notifications as they were.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.iOS;
using Xunit;

public class GameTests {
	StringWriter output = new StringWriter ();

	public GameTests () {
		Engine.Reset ();
		Console.SetOut (output);
	}

	[Fact]
	public void GunSoundSwitchesOnceThenStops () {
		Program.Build (false);
		var audio = GameObject.Find ("Sound").GetComponent<AudioSource> ();
		Program.Step ("pref NofBulletsHiTTotally 1");
		Assert.Equal ("PreBulletSound", audio.clip.name);
		Program.Step ("pref NofBulletsHiTTotally 1");
		Program.Step ("");
		Assert.Equal ("PostBulletSound", audio.clip.name);
		// Two parts means "play PostBulletSound" appears exactly once, so the second hit did not
		// play it again.
		Assert.Equal (2, output.ToString ().Split ("play PostBulletSound").Length);
		Program.Step ("pref ForSoundBultGngToHitAnim 1");
		Assert.False (audio.isPlaying);

		// Rebuilds after Reset so this case starts with no objects and no prefs.
		Engine.Reset ();
		Program.Build (false);
		Program.Step ("pref MusicOn 1");
		Program.Step ("pref NofBulletsHiTTotally 1");
		Assert.Null (GameObject.Find ("Sound").GetComponent<AudioSource> ().clip);
	}

	[Fact]
	public void ButtonMovesToScreenEdge () {
		Program.Build (false);
		Program.Button.transform.position = new Vector3 (0, 2, 3);
		Program.Step ("");
		Assert.Equal (12.8f, Program.Button.Offset, 3);
		// Expected x is 5 × 1280 / 720 − 1 ≈ 7.89, from camera size 5, the stub screen and
		// ValueToMovel 1; y and z must not change.
		Assert.Equal (new Vector3 (5f * 1280 / 720 - 1, 2, 3), Program.Button.transform.position);
	}

	[Fact]
	public void OpenedPushRewardsCoinsAndTrain () {
		Program.Build (false);
		// This empty step runs Start before any push arrives.
		Program.Step ("");
		Program.Step ("push coins=50 train=3");
		Program.Step ("push coins=x train=10");
		Program.Step ("push train=-1");
		Program.Step ("push coins=5 train=4 active");
		Assert.Contains ("50 Coins added successfully..", output.ToString ());
		// Only the first push adds coins: later ones carry coins=x or come with "active", and the
		// total stays 50.
		Assert.EndsWith ("coins 50 trains 1001000000", Program.Summary ());

		// 50 more than int.MaxValue − 10 must stop at int.MaxValue rather than wrap negative.
		PlayerPrefs.SetInt (GlobalVariables.sTotalCoinsAvaliable, int.MaxValue - 10);
		Program.Step ("push coins=50");
		Assert.Equal (int.MaxValue, PlayerPrefs.GetInt (GlobalVariables.sTotalCoinsAvaliable));
	}

	[Fact]
	public void StartTagsTesterDevice () {
		Program.Build (true);
		// Start, and so the tester tag, runs only on the first frame.
		Program.Step ("");
		Assert.Equal ("1", OneSignal.tags["testertimuz"]);

		Engine.Reset ();
		Program.Build (false);
		Program.Step ("");
		Assert.Equal ("0", OneSignal.tags["testertimuz"]);
	}

	[Fact]
	public void LocalNotificationsAreReplacedNotAdded () {
		Program.Step ("notify");
		Program.Step ("notify");
		var notifications = NotificationServices.scheduledLocalNotifications;
		// Two notify steps still leave five notifications, about 3, 6, 9, 12 and 15 days ahead.
		Assert.Equal (new[] { 3d, 6, 9, 12, 15 }, notifications.Select (n => Math.Round ((n.fireDate - DateTime.Now).TotalDays)));
		Assert.All (notifications, n => Assert.Contains ("Pastr", n.alertBody));
	}
}
