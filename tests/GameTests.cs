/*
 * Plays whole games through Program.Command after a fresh Launch, checking the status line, counts
 * of spawned clones, Time.timeScale and the saved coins. Each test starts over with its own prefs
 * file.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static MenuTests;

public class GameTests {

	/// <summary>
	/// Counts active clones of the obstacle and circle prototypes, as (obstacles, circles).
	/// </summary>
	static (int, int) Spawned () => (Engine.Active ().Count (g => g.name == "Obstacle(Clone)"), Engine.Active ().Count (g => g.name == "Circle(Clone)"));

	[Fact]
	public void PlayShowsOneAdAndLoadsTheGame ()
	{
		var printed = Launch ();
		var menu = Engine.Behaviours ().OfType<MEnu> ().Single ();
		menu.OnClickPlay ();
		// Two presses in the same frame must still print just one interstitial.
		menu.OnClickPlay ();
		Assert.NotNull (GameObject.Find ("Loading"));
		Assert.StartsWith ("Game | ", Program.Command ("wait 0.1"));
		Assert.Single (printed.ToString ().Split ('\n'), line => line.Contains ("Ad interstitial"));
	}

	[Fact]
	public void PlayerFollowsTouchAndScoreCounts ()
	{
		Launch ();
		Program.Command ("OnClickPlay");
		// The camera unit is 2*5/1920 = 1/192, so pixel (1080, 1920) maps to ((1080-540)/192,
		// (1920-960)/192) = (2.8125, 5); the next 60 frames take the score from 2 to 62.
		Assert.Contains ("Player at 2.8125, 5 | Score: 2 |", Program.Command ("touch 1080 1920"));
		Assert.Contains ("Player at 2.8125, 5 | Score: 62 |", Program.Command ("wait 1"));
	}

	[Fact]
	public void SpawnersKeepTheirTimesUntilCancelled ()
	{
		Launch ();
		Program.Command ("OnClickPlay");
		Assert.Equal ((1, 0), Spawned ());
		Program.Command ("wait 2.5");
		Assert.Equal ((2, 0), Spawned ());
		Program.Command ("wait 1");
		Assert.Equal ((2, 1), Spawned ());
		Program.Command ("wait 4");
		Assert.Equal ((4, 2), Spawned ());
		// Press reaches the first active script declaring cansel_Repeating; afterwards only
		// circles keep appearing.
		Program.Command ("cansel_Repeating");
		Program.Command ("wait 4");
		Assert.Equal ((4, 3), Spawned ());
	}

	[Fact]
	public void HitPaysScoreOnceAndReturnsToMenu ()
	{
		var printed = Launch ();
		Program.Command ("OnClickPlay");
		Program.Command ("wait 1");
		var balloon = Engine.Behaviours ().OfType<Balloons> ().Single ();
		// A collision with the player, not an obstacle, changes neither timeScale nor the coins.
		Engine.Send (balloon, "OnCollisionEnter2D", new Collision2D { gameObject = GameObject.Find ("Player") });
		Assert.Equal ((1f, 0), (Time.timeScale, PlayerPrefs.GetInt (GameManager.TotalCoin)));
		Assert.EndsWith ("Score: 61 | Level: 0 | volume 1 | saved coins 61", Program.Command ("hit"));
		Assert.True (balloon.GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (0.3f, Time.timeScale);
		Assert.Equal (3, Engine.Active ().Count (g => g.name.EndsWith ("particle(Clone)")));
		Assert.Contains ("Ad video", printed.ToString ());
		// A second hit must not pay again.
		Assert.EndsWith ("saved coins 61", Program.Command ("hit"));
		// wait counts unscaled frames, so these are real seconds even at timeScale 0.3; the menu
		// returns between 4.9 and 5.1.
		Assert.StartsWith ("Game", Program.Command ("wait 4.9"));
		Assert.StartsWith ("Menu | [Main menu] | Sounder: Sound on | Coins: $ 61", Program.Command ("wait 0.2"));
		Assert.Equal (0, playerScripts.score);
	}

	[Fact]
	public void ChosenBalloonShowsInTheNextGame ()
	{
		var printed = Launch ();
		Assert.StartsWith ("Menu | [Balloon choice]", Program.Command ("balloon_Choice"));
		Assert.Contains ("Ad video", printed.ToString ());
		Assert.StartsWith ("Menu | [Main menu]", Program.Command ("OnBalloonclick 3"));
		Assert.StartsWith ("Menu | [Main menu]", Program.Command ("balloon_Choice"));
		Program.Command ("OnClickPlay");
		Assert.Contains ("Balloon: balloon 3", Program.Command ("wait 0.1"));
		Program.Command ("hit");
		Program.Command ("wait 5");
		Assert.StartsWith ("Menu | [Balloon choice]", Program.Command ("balloon_Choice"));
	}
}
