/*
 * Launch restarts the example as a new process would, by putting every reassignable static back to
 * its first value, pointing PlayerPrefs at a per-test file and capturing console output. The menu
 * tests then press handlers through Program.Command and check the status line, saved prefs, opened
 * URLs and printed ad placements. Launch(true) keeps the file, so a test can check what survives a
 * restart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The engine stand-in is static, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class MenuTests {

	/// <summary>Every static of the scripts and the engine as a new process has it.</summary>
	static Dictionary<FieldInfo, object> first;

	/// <summary>A launch of the example as a new process would be: the scripts' and engine's statics
	/// start over, PlayerPrefs reads this test's own file (kept from the last launch when again is
	/// set), and what the game prints is caught.</summary>
	internal static StringWriter Launch (bool again = false, [CallerMemberName] string test = "")
	{
		// The snapshot is taken at the first Launch; constants and readonly fields are skipped.
		// Lists are put back as the same objects, so Engine.Load and Program.Build clearing them
		// is what empties them.
		first ??= typeof (MEnu).Assembly.GetTypes ().Concat (typeof (GameObject).Assembly.GetTypes ())
			.SelectMany (type => type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where (field => !field.IsLiteral && !field.IsInitOnly).ToDictionary (field => field, field => field.GetValue (null));
		foreach (var pair in first)
			pair.Key.SetValue (null, pair.Value);
		// CallerMemberName names the file after the calling test, in GameTests as well.
		PlayerPrefs.path = Path.Combine (Path.GetTempPath (), test + ".prefs");
		if (!again)
			File.Delete (PlayerPrefs.path);
		var printed = new StringWriter ();
		Console.SetOut (printed);
		Program.Start ();
		return printed;
	}

	[Fact]
	public void FirstLaunchUnlocksOnce ()
	{
		Launch ();
		Assert.Equal (1, PlayerPrefs.GetInt (GameManager.All_Rise2));
		Assert.Equal (1, PlayerPrefs.GetInt (GameManager.All_Rise9));
		PlayerPrefs.SetInt (GameManager.All_Rise5, 0);
		PlayerPrefs.Save ();
		Launch (true);
		Assert.Equal (0, PlayerPrefs.GetInt (GameManager.All_Rise5));
	}

	[Fact]
	public void MenuOpensWithSoundOnAndCoins ()
	{
		Launch ();
		// Set without Save: the next frame's Coins text and the status both read the in-memory
		// value.
		PlayerPrefs.SetInt (GameManager.TotalCoin, 120);
		Assert.Equal ("Menu | [Main menu] | Sounder: Sound on | Coins: $ 120 | volume 1 | saved coins 120", Program.Command ("wait 0.1"));
		Assert.Equal (1, PlayerPrefs.GetInt (GameManager.SoundToggleRise));
	}

	[Fact]
	public void SoundToggleIsSavedAndShownAtNextLaunch ()
	{
		Launch ();
		Assert.Contains ("Sounder: Sound off | Coins: $ 0 | volume 0", Program.Command ("OnClickAudioToggle"));
		Assert.Equal (0, PlayerPrefs.GetInt (GameManager.SoundToggleRise));
		Launch (true);
		Assert.Equal (0f, AudioListener.volume);
		Assert.Contains ("Sounder: Sound on | Coins: $ 0 | volume 1", Program.Command ("OnClickAudioToggle"));
	}

	[Fact]
	public void RateUsAndPrivacyOpenTheirUrls ()
	{
		Launch ();
		Program.Command ("OnRateus");
		Assert.Equal ("market://details?id=com.rise.goup.bellevia", Application.url);
		Program.Command ("privacy_Policy");
		Assert.Equal ("http://privacy-policy.example/privacy.html", Application.url);
	}

	[Fact]
	public void ExitPanelOpensOnSecondEscapeOrButtonAndQuits ()
	{
		var printed = Launch ();
		Assert.StartsWith ("Menu | [Main menu]", Program.Command ("escape"));
		// Only a second Escape opens the exit panel, and without an ad.
		Assert.StartsWith ("Menu | [Exit]", Program.Command ("escape"));
		Assert.DoesNotContain ("Ad", printed.ToString ());
		Assert.StartsWith ("Menu | [Main menu]", Program.Command ("OnNoclick"));
		Assert.StartsWith ("Menu | [Main menu]", Program.Command ("escape"));
		Assert.StartsWith ("Menu | [Exit]", Program.Command ("ON_UIGame"));
		Assert.Contains ("Ad interstitial", printed.ToString ());
		Program.Command ("Onyeclick");
		Assert.True (Application.quit);
	}

	[Fact]
	public void OtherGameLinkOpensItsMarketPage ()
	{
		Launch ();
		Program.Command ("ON_UIGame");
		Program.Command ("HelixOnClick");
		Assert.Equal ("market://details?id=com.helix.jump.hit.ball", Application.url);
	}

	[Fact]
	public void RewardedVideoPaysOnlyWhenFinished ()
	{
		var printed = Launch ();
		// The readings fit a fill of elapsed time over the 3 s loadingTime: 1 frame is 1/180,
		// shown as 0.01, and 175 frames are 175/180, shown as 0.97.
		Assert.Equal ("Menu | [Reward video] | Bar: 0.01 | volume 1 | saved coins 0", Program.Command ("ON_ClickRewarde"));
		Assert.Contains ("Reward video] | Bar: 0.97", Program.Command ("wait 2.9"));
		Assert.Equal ("Menu | [Main menu] | Sounder: Sound on | Coins: $ 500 | volume 1 | saved coins 500", Program.Command ("wait 0.1"));
		Assert.Contains ("Ad rewardedVideo", printed.ToString ());
		// A skipped ad pays nothing and leaves the panel up with the bar full.
		Advertisement.result = ShowResult.Skipped;
		Program.Command ("ON_ClickRewarde");
		Assert.Equal ("Menu | [Reward video] | Bar: 1.00 | volume 1 | saved coins 500", Program.Command ("wait 3"));
		Advertisement.result = ShowResult.Finished;
		Assert.Contains ("[Main menu]", Program.Command ("OnNoclick"));
	}

	[Fact]
	public void RewardedVideoWithNoAdReadyOrAtOnce ()
	{
		Launch ();
		Program.Command ("ON_ClickRewarde");
		// With ads not ready, the bar fills and the no-video panel appears; the menu returns
		// between 1.4 and 1.5 s later.
		Advertisement.isInitialized = false;
		Assert.Equal ("Menu | [Reward video] | Bar: 1.00 | [No video ready] | volume 1 | saved coins 0", Program.Command ("wait 3"));
		Assert.Contains ("[Reward video]", Program.Command ("wait 1.4"));
		Assert.StartsWith ("Menu | [Main menu]", Program.Command ("wait 0.1"));
		Advertisement.isInitialized = true;
		Program.Command ("ON_ClickRewarde");
		// Yes_Clickbtn shows the video at once and pays 500 without waiting for the bar.
		Assert.Contains ("saved coins 500", Program.Command ("Yes_Clickbtn"));
	}
}
