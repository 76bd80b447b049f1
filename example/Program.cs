// The start, standing in for the Unity engine's part: it builds the scenes in code (Unity loads them
// from scene files), runs the frame loop and turns typed commands into presses, a touch, keys and hits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Program {

	/// <summary>
	/// Filled by Panel; Status brackets the names of the active ones, and Build empties it so only
	/// the current scene's panels count.
	/// </summary>
	static List<GameObject> panels = new List<GameObject> ();

	public static void Main ()
	{
		Console.WriteLine (Start ());
		string line;
		// Reading stops at end of input or after a command has called Application.Quit, which only
		// sets the flag checked here.
		while (!Application.quit && (line = Console.ReadLine ()) != null)
			Console.WriteLine (Command (line));
	}

	/// <summary>Launches the game: loads the Menu scene and runs its first frame.</summary>
	public static string Start ()
	{
		// Engine.Load calls build whenever a scene is pending, so it must be set first; LoadScene
		// only records the name, and the frame below builds the Menu scene.
		Engine.build = Build;
		SceneManager.LoadScene ("Menu");
		Engine.Frame ();
		return Status ();
	}

	/// <summary>Runs one typed command and tells what a player sees then.</summary>
	public static string Command (string line)
	{
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return Status ();
		switch (words [0]) {
		case "wait":
			// Seconds become whole frames of frameTime, unscaled by Time.timeScale, so "wait 0.1"
			// runs 6 frames and "wait 2.5" 150; no extra frame follows.
			for (int frames = (int) Math.Round (double.Parse (words [1], CultureInfo.InvariantCulture) / Engine.frameTime); frames > 0; frames--)
				Engine.Frame ();
			return Status ();
		case "touch":
			// Pixels on the camera's 1080 by 1920 screen; the position stays set for later frames,
			// as only keyDown is cleared.
			Input.mousePosition = new Vector3 (float.Parse (words [1], CultureInfo.InvariantCulture), float.Parse (words [2], CultureInfo.InvariantCulture), 0);
			break;
		case "escape":
			Input.keyDown = KeyCode.Escape;
			break;
		case "hit":
			// The first active obstacle clone, found by Instantiate's "(Clone)" suffix, is handed
			// to the balloon script as a collision would be.
			var obstacle = GameObject.Find ("Obstacle(Clone)");
			var balloon = Engine.Behaviours ().OfType<Balloons> ().FirstOrDefault ();
			if (obstacle == null || balloon == null)
				return "Nothing to hit";
			Engine.Send (balloon, "OnCollisionEnter2D", new Collision2D { gameObject = obstacle });
			break;
		default:
			// Any other word names a public handler and the rest become int arguments, so
			// "OnBalloonclick 3" calls OnBalloonclick(3); a word that is not an integer throws.
			if (!Press (words [0], words.Skip (1).Select (word => (object) int.Parse (word)).ToArray ()))
				return "No button " + words [0] + " on screen";
			break;
		}
		// One frame lets Update see the key or touch; clearing keyDown afterwards makes GetKeyDown
		// true for that frame only.
		Engine.Frame ();
		Input.keyDown = null;
		return Status ();
	}

	/// <summary>Calls the handler, as a button wired to it would, on the first active script that has it.</summary>
	static bool Press (string handler, object [] args)
	{
		// Only scripts on active objects are searched, in Engine.Behaviours order, so a hidden
		// panel's handler cannot be pressed; DeclaredOnly leaves out inherited members, and name
		// and parameter count must both match.
		foreach (var behaviour in Engine.Behaviours ()) {
			var method = behaviour.GetType ().GetMethod (handler, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (method != null && method.GetParameters ().Length == args.Length) {
				method.Invoke (behaviour, args);
				return true;
			}
		}
		return false;
	}

	/// <summary>The scene, the panels shown, the texts and pictures on screen, the volume and the saved coins.</summary>
	static string Status ()
	{
		// The scene name comes first, then each active object in tree order, a panel as "[name]"
		// before its own readings.
		var seen = new List<string> { Application.loadedLevelName };
		foreach (var g in Engine.Active ()) {
			if (panels.Contains (g))
				seen.Add ("[" + g.name + "]");
			var text = g.GetComponent<Text> ();
			var image = g.GetComponent<Image> ();
			var picture = g.GetComponent<SpriteRenderer> ();
			var body = g.GetComponent<Rigidbody2D> ();
			if (text != null)
				seen.Add (g.name + ": " + text.text);
			if (image != null)
				seen.Add (g.name + ": " + (image.sprite != null ? image.sprite.name : image.fillAmount.ToString ("0.00", CultureInfo.InvariantCulture)));
			if (picture != null && picture.enabled)
				seen.Add (g.name + ": " + picture.sprite.name);
			if (body != null)
				seen.Add (g.name + " at " + body.position.x.ToString (CultureInfo.InvariantCulture) + ", " + body.position.y.ToString (CultureInfo.InvariantCulture));
		}
		seen.Add ("volume " + AudioListener.volume);
		seen.Add ("saved coins " + PlayerPrefs.GetInt (GameManager.TotalCoin));
		return string.Join (" | ", seen);
	}

	static GameObject Make (string name, GameObject parent = null, bool active = true)
	{
		var made = new GameObject (name);
		// Only parentless objects go into roots; children are reached through their parent's
		// transform, and an inactive one hides its children from Engine.Active.
		if (parent == null)
			Engine.roots.Add (made);
		else
			made.transform.parent = parent.transform;
		made.SetActive (active);
		return made;
	}

	static GameObject Panel (string name, GameObject parent, bool active)
	{
		var panel = Make (name, parent, active);
		panels.Add (panel);
		return panel;
	}

	/// <summary>Builds a scene as it stands in the editor, with blank sprites.</summary>
	static void Build (string scene)
	{
		// Engine.Load has already emptied roots; every scene gets the ad object, "Game" gets the
		// play objects and returns, any other name builds the menu.
		panels.Clear ();
		Make ("adADS").AddComponent<AD_Balloons> ();
		if (scene == "Game") {
			var player = Make ("Player");
			var playing = player.AddComponent<playerScripts> ();
			playing.rb = player.AddComponent<Rigidbody2D> ();
			playing.scortxt = Make ("Score", player).AddComponent<Text> ();
			playing.LvLtxt = Make ("Level", player).AddComponent<Text> ();
			var balloon = Make ("Balloon");
			balloon.AddComponent<SpriteRenderer> ();
			balloon.AddComponent<AudioSource> ();
			var balloons = balloon.AddComponent<Balloons> ();
			balloons.balloons = Enumerable.Range (0, 9).Select (number => new Sprite { name = "balloon " + number }).ToArray ();
			balloons.GetPositionOBj = Make ("Position", balloon);
			// Particle and obstacle prototypes are made without Make, so they never enter roots;
			// only their Instantiate copies appear, carrying the tag.
			balloons.OrangeParticle = new GameObject ("Orange particle");
			balloons.GreenParticle = new GameObject ("Green particle");
			balloons.BlueParticle = new GameObject ("Blue particle");
			var spawner = Make ("SpanObjet").AddComponent<SpanObjet> ();
			spawner.Obstacle = new GameObject ("Obstacle") { tag = "Obstacle" };
			spawner.FirstTime = 2;
			var circles = Make ("SpanCircle").AddComponent<SpanCircle> ();
			circles.Obstacle = new GameObject ("Circle") { tag = "Obstacle" };
			circles.FirstTime = 3;
			var camera = Make ("Main Camera");
			camera.tag = "MainCamera";
			camera.AddComponent<Camera> ();
			return;
		}
		Make ("GameManager").AddComponent<GameManager> ();
		// The main menu panel must stay the first child of "Menu", since Balloons_Chooser reopens
		// it with GetChild(0).
		var main = Panel ("Main menu", Make ("Menu"), true);
		var menu = main.AddComponent<MEnu> ();
		menu.ON_Sounded = new Sprite { name = "Sound on" };
		menu.Off_ClickSounded = new Sprite { name = "Sound off" };
		Make ("Sounder", main).AddComponent<Image> ();
		menu.cointxt = Make ("Coins", main).AddComponent<Text> ();
		menu.Loadingss = Panel ("Loading", null, true);
		// These panels start inactive, so Press cannot reach their handlers until something
		// activates them.
		Panel ("Balloon choice", Make ("BalloonChoice"), false).AddComponent<Balloons_Chooser> ();
		Panel ("Exit", Make ("UIGM"), false).AddComponent<UIgms> ();
		var reward = Panel ("Reward video", Make ("Reward Vid"), false);
		var video = reward.AddComponent<ShoW_vide_COin> ();
		video.loadingTime = 3;
		video.loadingBar = Make ("Bar", reward).AddComponent<Image> ();
		video.LoadingMSG = Panel ("No video ready", reward, false);
	}
}
