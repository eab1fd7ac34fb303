// The start: plays the engine's part for scene 0, the splash, and scene 1, the menu, then taps
// the menu objects that the command line names. There is no art: sprites are named placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Each object Make built, in build order: words are looked up here and the final report walks
	/// it, so objects made with new GameObject, such as the splash, are neither tappable nor
	/// listed.
	/// </summary>
	static List<GameObject> objects = new List<GameObject> ();
	// The engine's hierarchy: a child is active while its parent is.
	static Dictionary<GameObject, GameObject[]> children = new Dictionary<GameObject, GameObject[]> ();

	static void Main (string[] args)
	{
		GameObject splash = new GameObject ("splash");
		splash.AddComponent<PSActivate> ();
		splash.AddComponent<Next> ();
		splash.AddComponent<multiRes> ();
		// Three frames run the splash scripts' Awake and Start before LevelChange, an animation
		// event, is sent by hand.
		Frames (3);
		splash.SendMessage ("LevelChange");
		// Unless LevelChange loaded scene 1, the run ends before the menu is built.
		if (Application.loadedLevel != 1)
			return;
		// Drops the splash as unloading scene 0 would; objects is still empty here.
		Player.Clear ();
		BuildMenu ();
		Frames (3);

		foreach (string word in args) {
			Console.WriteLine ("> " + word);
			GameObject target = objects.Find (g => g.name == word);
			if (word == "escape") {
				Input.SetKey (KeyCode.Escape, true);
				Frames (1);
				Input.SetKey (KeyCode.Escape, false);
			} else if (target == null) {
				Console.WriteLine ("No menu object is named " + word);
			} else {
				// Taps the box centre: music at (-5, 0) lands on screen (140, 360), as a world
				// unit is 100 pixels and x = 0 is at 640.
				Vector3 centre = Camera.main.WorldToScreenPoint (target.transform.position);
				Input.SetTouch (TouchPhase.Began, centre);
				Frames (1);
				Input.SetTouch (TouchPhase.Ended, centre);
				// Began lasts one frame and Ended the next; 150 frames, 2.5 seconds at 60 a
				// second, give Invoke calls, coroutines and clips the tap started time to run.
				Frames (150);
			}
		}
		foreach (GameObject g in objects) {
			SpriteRenderer renderer = g.GetComponent<SpriteRenderer> ();
			Console.WriteLine (g.name + " " + (g.activeSelf ? "active" : "hidden") + " " + (renderer.sprite != null ? renderer.sprite.name : "no sprite"));
		}
	}

	static void Frames (int count)
	{
		for (int i = 0; i < count; i++) {
			Player.Frame ();
			// Runs after each frame, so a parent's change reaches its children from the next
			// frame, and a child's own SetActive is overwritten.
			foreach (KeyValuePair<GameObject, GameObject[]> parent in children)
				foreach (GameObject child in parent.Value)
					child.SetActive (parent.Key.activeSelf);
		}
	}

	static GameObject Make (string name, float x, float y, bool active = true)
	{
		GameObject g = new GameObject (name);
		g.transform.position = new Vector3 (x, y, 0);
		g.AddComponent<BoxCollider2D> ();
		g.AddComponent<SpriteRenderer> ().sprite = new Sprite { name = name };
		g.SetActive (active);
		objects.Add (g);
		return g;
	}

	static void Toggle (GameObject g, int on)
	{
		g.AddComponent<Animator> ();
		Sound sound = g.AddComponent<Sound> ();
		sound.on = on;
		sound.On = g.GetComponent<SpriteRenderer> ().sprite = new Sprite { name = g.name + "On" };
		sound.Off = new Sprite { name = g.name + "Off" };
	}

	static void BuildMenu ()
	{
		GameObject music = Make ("music", -5, 0);
		music.AddComponent<AudioSource> ();
		Toggle (music, 1);
		Toggle (Make ("sound", -3.5f, 0), 0);
		GameObject settings = Make ("settings", -2, 0);
		settings.AddComponent<Animator> ();
		settings.AddComponent<AudioSource> ();
		settings.AddComponent<Settings> ();
		GameObject moreGames = Make ("moregames", -0.5f, 0);
		moreGames.AddComponent<Animator> ();
		moreGames.AddComponent<MoreGames> ();
		Sprite signIn = new Sprite { name = "signIn" }, signOut = new Sprite { name = "signOut" };
		SignInSignOut playGames = Make ("playgames", 1, 0).AddComponent<SignInSignOut> ();
		playGames.signIn = signIn;
		playGames.signOut = signOut;
		FBSignInSignOut facebook = Make ("facebook", 2.5f, 0).AddComponent<FBSignInSignOut> ();
		facebook.signIn = signIn;
		facebook.signOut = signOut;
		Make ("achievements", 4, 0).AddComponent<ShowAchievemnt> ();
		// Taken before menu exists, so it holds just the seven buttons: menu's children and the No
		// button's buttons.
		GameObject[] buttons = objects.ToArray ();

		GameObject menu = Make ("menu", 0, 2.5f);
		children [menu] = buttons;
		BackBtn back = Make ("back", -5.5f, 3).AddComponent<BackBtn> ();
		back.currentScene = 1;
		back.menu = menu;
		back.rateusDialouge = Make ("rateus", 0, -2, false);
		back.Quit = Make ("quit", 0, -2, false);
		GameObject yes = Make ("yes", -1, -3);
		yes.AddComponent<quit> ();
		exitDialogue no = Make ("no", 1, -3).AddComponent<exitDialogue> ();
		no.dialogue = back.Quit;
		no.buttons = buttons;
		// yes and no start active, so their scripts wake in the first frame before the copy hides
		// them with the quit dialogue.
		children [back.Quit] = new [] { yes, no.gameObject };

		Achivement popup = Make ("Achivement", 5.5f, 3).AddComponent<Achivement> ();
		popup.image = Make ("achievementImage", 5.5f, 2, false);
	}
}
