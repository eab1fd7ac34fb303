/*
 * xUnit tests of the menu scripts: each builds its own objects with Make or new GameObject, drives
 * them with Player.Frame, Tap and the Escape helper, then checks PlayerPrefs, AppController's
 * statics, sprites, active states and the text in Log. Asserts on Log match the exact lines the
 * stubs print, so a change to a stub's log format breaks them.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void PlayingALevelUnlocksItsAchievementOnce ()
	{
		// The object must be named Achivement, the name ActivateImage looks up, and image starts
		// hidden so the assert shows the unlock turned it on.
		Achivement popup = new GameObject ("Achivement").AddComponent<Achivement> ();
		popup.image = Make ("image", 0, 0, false);
		// The frame runs PSActivate, which the Play Games test shows leaves a user signed in;
		// ReportProgress logs kept only for a signed-in user.
		new GameObject ("splash").AddComponent<PSActivate> ();
		Player.Frame ();

		Logs.LevelPlaying (Logs.gameCount, 1);
		// A second play of level 1 must change nothing: both counts stay at 1.
		Logs.LevelPlaying (Logs.gameCount, 1);

		Assert.Equal (1, PlayerPrefs.GetInt ("Achievement2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("AchievementCount"));
		Assert.True (popup.image.activeSelf);
		Assert.Contains ("PlayGames ReportProgress ACHIEVEMENT_ID_3 100 kept", Log);
	}

	[Fact]
	public void PlayEveryLevelOnceNeedsAllFiveLevels ()
	{
		for (int level = 1; level <= 5; level++) {
			// Checked before each play, so the achievement comes only with the fifth distinct
			// level, not earlier.
			Assert.Equal (0, PlayerPrefs.GetInt ("Achievement7"));
			Logs.LevelPlaying (Logs.gameCount, level);
		}
		Assert.Equal (1, PlayerPrefs.GetInt ("Achievement7"));
	}

	[Fact]
	public void PlayGamesButtonSignsOutAndInAndAchievementsShowTheScreen ()
	{
		new GameObject ("splash").AddComponent<PSActivate> ();
		GameObject button = Make ("playgames", 0, 0);
		SignInSignOut signInSignOut = button.AddComponent<SignInSignOut> ();
		signInSignOut.signIn = new Sprite ();
		signInSignOut.signOut = new Sprite ();
		GameObject achievements = Make ("achievements", 2, 0);
		achievements.AddComponent<ShowAchievemnt> ();
		Player.Frame ();
		Assert.True (Social.localUser.authenticated);

		// Starting signed in, the first tap signs out and shows signIn, the second signs back in
		// and shows signOut: the sprite offers the next action.
		Tap (button);
		Assert.False (Social.localUser.authenticated);
		Assert.Same (signInSignOut.signIn, button.GetComponent<SpriteRenderer> ().sprite);
		Tap (button);
		Assert.True (Social.localUser.authenticated);
		Assert.Same (signInSignOut.signOut, button.GetComponent<SpriteRenderer> ().sprite);

		Tap (achievements);
		// The Android stub joins arguments with commas, so the closing ", )" marks a fourth
		// argument that prints as empty.
		Assert.Contains ("generateGAEvent(UX, touch, Achievement, )", Log);
		Assert.Contains ("PlayGames achievements screen", Log);
	}

	[Fact]
	public void FacebookButtonLogsInAndOut ()
	{
		GameObject button = Make ("facebook", 0, 0);
		FBSignInSignOut signInSignOut = button.AddComponent<FBSignInSignOut> ();
		signInSignOut.signIn = new Sprite ();
		signInSignOut.signOut = new Sprite ();

		Tap (button);
		Assert.True (FB.IsLoggedIn);
		Assert.Same (signInSignOut.signOut, button.GetComponent<SpriteRenderer> ().sprite);
		Tap (button);
		Assert.False (FB.IsLoggedIn);
		Assert.Same (signInSignOut.signIn, button.GetComponent<SpriteRenderer> ().sprite);
	}

	[Fact]
	public void SharingAnUnlockedAchievementPostsItAndUnlocksTheShareAchievement ()
	{
		// Achievement0 at 1 unlocks the achievement; without it the tap is ignored, as the next
		// test shows.
		PlayerPrefs.SetInt ("Achievement0", 1);
		GameObject button = Make ("share", 0, 0);
		button.AddComponent<FBShare> ().achievementNo = 0;

		Tap (button);

		Assert.True (FB.IsLoggedIn);
		// Feed's stub joins its arguments with " | ", so this pins the end of linkDescription and
		// the picture after it.
		Assert.Contains ("Loyal Customer - We are the best kind of customers; Yes we are. | " + Logs.feedPictureLink [0], Log);
		Assert.Equal (1, PlayerPrefs.GetInt (Logs.isFaceBookShare));
		Assert.Equal (1, PlayerPrefs.GetInt ("Achievement1"));
	}

	[Fact]
	public void ShareIgnoresTapsWhileItsAchievementIsLocked ()
	{
		GameObject button = Make ("share", 0, 0);
		button.AddComponent<FBShare> ().achievementNo = 0;

		Tap (button);

		Assert.False (FB.IsLoggedIn);
		Assert.DoesNotContain ("FB post", Log);
	}

	[Fact]
	public void SplashSetsUpUnlockedLevelsAndLoadsTheMenu ()
	{
		GameObject splash = new GameObject ("splash");
		splash.AddComponent<Next> ();
		Player.Frame ();
		// Without a saved value the splash stores 5; the second half shows a saved 3 is kept and
		// read into AppController.levellocked.
		Assert.Equal (5, PlayerPrefs.GetInt ("levelsunlocked"));
		Assert.Equal (5, AppController.levellocked);

		splash.SendMessage ("LevelChange");
		Assert.Contains ("LoadLevel 1", Log);

		PlayerPrefs.SetInt ("levelsunlocked", 3);
		Player.Clear ();
		new GameObject ("splash").AddComponent<Next> ();
		Player.Frame ();
		Assert.Equal (3, AppController.levellocked);
	}

	/// <summary>
	/// Mirrors the example's toggle set-up, but every toggle gets an AudioSource, and the On sprite
	/// is the renderer's current sprite.
	/// </summary>
	static GameObject Toggle (string name, float x, int on)
	{
		GameObject g = Make (name, x, 0);
		g.AddComponent<Animator> ();
		g.AddComponent<AudioSource> ();
		Sound sound = g.AddComponent<Sound> ();
		sound.on = on;
		sound.On = g.GetComponent<SpriteRenderer> ().sprite = new Sprite ();
		sound.Off = new Sprite ();
		return g;
	}

	[Fact]
	public void SoundAndMusicTogglesFlip ()
	{
		GameObject music = Toggle ("music", 0, 1);
		GameObject sound = Toggle ("sound", 2, 0);
		Player.Frame ();
		Assert.True (music.GetComponent<AudioSource> ().isPlaying);

		Tap (music);
		Tap (sound);
		Assert.False (AppController.MusicOn);
		Assert.False (AppController.VolumeOn);
		Assert.False (music.GetComponent<AudioSource> ().isPlaying);
		Assert.Same (music.GetComponent<Sound> ().Off, music.GetComponent<SpriteRenderer> ().sprite);
		Assert.Same (sound.GetComponent<Sound> ().Off, sound.GetComponent<SpriteRenderer> ().sprite);

		Tap (music);
		Tap (sound);
		Assert.True (AppController.MusicOn);
		Assert.True (AppController.VolumeOn);
		Assert.True (music.GetComponent<AudioSource> ().isPlaying);
		Assert.Same (music.GetComponent<Sound> ().On, music.GetComponent<SpriteRenderer> ().sprite);
	}

	[Fact]
	public void TogglesAndMoreGamesIgnoreTapsUnderADialogue ()
	{
		GameObject sound = Toggle ("sound", 0, 0);
		GameObject moreGames = Make ("moregames", 2, 0);
		moreGames.AddComponent<Animator> ();
		moreGames.AddComponent<MoreGames> ();
		// Two separate guards: isDialogue for the toggle and EscapeScript.isRatus for More Games;
		// each tap must be ignored.
		AppController.isDialogue = true;
		Tap (sound);
		AppController.isDialogue = false;
		EscapeScript.isRatus = true;
		Tap (moreGames);

		Assert.True (AppController.VolumeOn);
		Assert.DoesNotContain ("OpenURL", Log);
	}

	[Fact]
	public void SettingsAlternatesOpenAndClose ()
	{
		GameObject settings = Make ("settings", 0, 0);
		settings.AddComponent<Animator> ();
		settings.AddComponent<AudioSource> ();
		settings.AddComponent<Settings> ();

		Tap (settings);
		// EndsWith checks the latest log line, so each tap must end on the Animator trigger: open
		// first, close second.
		Assert.EndsWith ("settings trigger open\n", Log);
		Tap (settings);
		Assert.EndsWith ("settings trigger close\n", Log);
	}

	[Fact]
	public void MoreGamesOpensTheStore ()
	{
		GameObject moreGames = Make ("moregames", 0, 0);
		moreGames.AddComponent<Animator> ();
		moreGames.AddComponent<MoreGames> ();

		Tap (moreGames);

		Assert.Contains ("generateGAEvent(UX, touch, MoreGames, )", Log);
		Assert.Contains ("OpenURL market://search?q=pub:Sample+Studio", Log);
	}

	static void Escape (int frames = 1)
	{
		// The key goes down before the frames and up after them; the Input stub clears its pressed
		// set after each frame, so GetKeyDown is true only in the first.
		Input.SetKey (KeyCode.Escape, true);
		for (int i = 0; i < frames; i++)
			Player.Frame ();
		Input.SetKey (KeyCode.Escape, false);
	}

	[Fact]
	public void BackKeyPromptsToRateThenToQuitAndStepsBack ()
	{
		BackBtn back = new GameObject ("back").AddComponent<BackBtn> ();
		back.currentScene = 1;
		back.menu = new GameObject ("menu");
		back.rateusDialouge = Make ("rateus", 0, 0, false);
		back.Quit = Make ("quit", 0, 0, false);

		Escape ();
		Assert.True (back.rateusDialouge.activeSelf);
		Assert.False (back.menu.activeSelf);
		Assert.False (back.Quit.activeSelf);

		back.rateusDialouge.SetActive (false);
		Logs.LogSetDone (Logs.isRateUs);
		Escape ();
		Assert.True (back.Quit.activeSelf);
		Assert.False (back.rateusDialouge.activeSelf);

		// Outside the menu scene the key loads an earlier scene: from 6 it loads 1, from 4 it
		// loads 3.
		back.currentScene = 6;
		Escape ();
		Assert.EndsWith ("LoadLevel 1\n", Log);
		// Held for two frames, the key still steps back once.
		back.currentScene = 4;
		Escape (2);
		Assert.EndsWith ("LoadLevel 3\n", Log);
	}

	[Fact]
	public void QuitDialogueNoClosesItAndYesQuits ()
	{
		GameObject dialogue = new GameObject ("quit");
		GameObject button = Make ("settings", -3, 0);
		// The dialogue state is set up as opening it would be: the button's collider off and
		// isDialogue true, which No must undo.
		AppController.CollidersOff (new [] { button }, false);
		exitDialogue no = Make ("no", 0, 0).AddComponent<exitDialogue> ();
		no.dialogue = dialogue;
		no.buttons = new [] { button };
		GameObject yes = Make ("yes", 2, 0);
		yes.AddComponent<quit> ();

		Tap (no.gameObject);
		Assert.False (dialogue.activeSelf);
		Assert.True (button.collider2D.enabled);
		Assert.False (AppController.isDialogue);

		Tap (yes);
		// Yes asks the Android activity for the click, then quits, so Quit is the latest log line.
		Assert.Contains ("playClickSound", Log);
		Assert.EndsWith ("Quit\n", Log);
	}

	[Fact]
	public void ClickSoundIsAskedForOnlyWhileTheSoundIsOn ()
	{
		GameObject yes = Make ("yes", 0, 0);
		yes.AddComponent<quit> ();
		// With VolumeOn false the click sound must not be requested, while the quit itself still
		// happens.
		AppController.VolumeOn = false;

		Tap (yes);

		Assert.Contains ("Quit", Log);
		Assert.DoesNotContain ("playClickSound", Log);
	}
}
