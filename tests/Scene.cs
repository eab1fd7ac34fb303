using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using Xunit;

// The engine stand-in is one shared, static world.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test builds the objects of its job's scene, taps and drags as a player would, and reads
/// what the stand-ins log. It starts from an empty scene, empty prefs, Play Games activated as the
/// splash does, and nobody signed in.
/// </summary>
public abstract class Scene
{
	readonly StringWriter log = new StringWriter ();

	protected Scene ()
	{
		Player.Clear ();
		Screen.height = 720;
		PlayerPrefs.DeleteAll ();
		PlayGamesPlatform.Activate ().SignOut ();
		FB.Logout ();
		AppController.VolumeOn = AppController.MusicOn = true;
		AppController.isDialogue = EscapeScript.isRatus = false;
		Console.SetOut (log);
	}

	protected string Log { get { return log.ToString (); } }

	protected static GameObject Make (string name, float x, float y, bool active = true)
	{
		GameObject g = new GameObject (name);
		g.transform.position = new Vector3 (x, y, 0);
		g.AddComponent<BoxCollider2D> ();
		g.AddComponent<SpriteRenderer> ();
		g.SetActive (active);
		return g;
	}

	protected static void Touch (TouchPhase phase, Vector3 world, int frames = 1)
	{
		Input.SetTouch (phase, Camera.main.WorldToScreenPoint (world));
		for (int i = 0; i < frames; i++)
			Player.Frame ();
	}

	protected static void Tap (GameObject g)
	{
		Touch (TouchPhase.Began, g.transform.position);
		Touch (TouchPhase.Ended, g.transform.position);
	}

	// Picks g up, holds it at world position to for some frames and lets go there.
	protected static void Drag (GameObject g, Vector3 to, int frames)
	{
		Touch (TouchPhase.Began, g.transform.position);
		Touch (TouchPhase.Moved, to, frames);
		Touch (TouchPhase.Ended, to);
	}
}
