/*
 * Tests tap and drag game components through the Scene base class, then check positions, collider
 * and active flags, static AppController fields, PlayerPrefs, files and the captured console log.
 * Each test builds its own objects with Make, sets the components' fields before the first Tap,
 * Drag or Player.Frame, and then advances frames so timed movement and delays can finish. Static
 * state such as AppController.animAt and bearcount outlives a test, so tests set it themselves.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class PlayTests : Scene
{
	GameObject scroller, forward, backward;

	void BuildScroller ()
	{
		scroller = new GameObject ("activities");
		// Five stops spaced 10 apart, so one step forward from index 0 is expected to land at x =
		// -10.
		scroller.AddComponent<AnimationFromCode> ().xPosition = new float[] { 0, -10, -20, -30, -40 };
		forward = Make ("forward", 5, -3);
		backward = Make ("backward", -5, -3);
		NextBack next = forward.AddComponent<NextBack> ();
		// Only the forward arrow gets next = 1; the backward arrow differs from it in this field
		// and in which object is its other.
		next.next = 1;
		next.scrollerObject = scroller;
		next.other = backward;
		NextBack back = backward.AddComponent<NextBack> ();
		back.scrollerObject = scroller;
		back.other = forward;
		// Both statics survive from earlier tests and must start at the first stop, or the
		// expected -10 and 1 would not hold.
		AppController.animAt = AppController.scene = 0;
	}

	[Fact]
	public void ArrowsSlideTheActivitiesForwardAndBack ()
	{
		BuildScroller ();

		Tap (forward);
		// Right after the tap the scroller is between 0 and -10. Both arrows' colliders are off,
		// so a second tap cannot start another slide mid-move.
		Assert.InRange (scroller.transform.position.x, -9.9f, -0.1f);
		Assert.False (forward.collider2D.enabled);
		Assert.False (backward.collider2D.enabled);
		// Half a second is enough for the slide to finish and re-enable both arrows.
		Player.Frame (0.5f);
		Assert.Equal (-10f, scroller.transform.position.x);
		Assert.True (forward.collider2D.enabled);
		Assert.True (backward.collider2D.enabled);
		Assert.Equal (1, AppController.animAt);
		Assert.Equal (1, AppController.scene);

		Tap (backward);
		Player.Frame (0.5f);
		Assert.Equal (0f, scroller.transform.position.x);
		Assert.Equal (0, AppController.animAt);
	}

	[Fact]
	public void ArrowsStopAtTheFirstAndFifthPositions ()
	{
		BuildScroller ();
		// Backward from index 0 is expected to leave animAt at 0 and the forward arrow tappable.
		Tap (backward);
		Assert.Equal (0, AppController.animAt);
		Assert.True (forward.collider2D.enabled);

		// Only the index is moved to the last of five stops; the transform stays at 0. Forward
		// must then do nothing, so x stays 0 and animAt stays 4.
		AppController.animAt = 4;
		Tap (forward);
		Player.Frame (0.5f);
		Assert.Equal (4, AppController.animAt);
		Assert.Equal (0f, scroller.transform.position.x);
	}

	[Fact]
	public void BubbleSelectsACharacterWhoseHairShows ()
	{
		// The highlight starts hidden; tapping the bubble should show it and move it to the
		// bubble's x of 2.
		GameObject highlight = Make ("highlight", 0, 0, false);
		GameObject bubble = Make ("bubble2", 2, 1);
		activeBubble choice = bubble.AddComponent<activeBubble> ();
		choice.bubbleActive = highlight;
		choice.bubble = bubble;
		choice.character = 2;

		Tap (bubble);
		Assert.True (highlight.activeSelf);
		Assert.Equal (2f, highlight.transform.position.x);
		Assert.Equal (2, AppController.select);
		// Choosing character 2 is expected to end the log with a load of level 3.
		Assert.EndsWith ("LoadLevel 3\n", Log);

		// Clearing the scene keeps the static AppController.select at 2, so a fresh SChar shows
		// only hair2.
		Player.Clear ();
		SChar character = new GameObject ("character").AddComponent<SChar> ();
		character.hair1 = Make ("hair1", 0, 0, false);
		character.hair2 = Make ("hair2", 0, 0, false);
		character.hair3 = Make ("hair3", 0, 0, false);
		Player.Frame ();
		Assert.False (character.hair1.activeSelf);
		Assert.True (character.hair2.activeSelf);
		Assert.False (character.hair3.activeSelf);
	}

	[Fact]
	public void CameraSavesTheNextNumberedScreenshot ()
	{
		// Walks four folders up from the app's data folder into the shared DCIM folder.
		string dcim = Application.persistentDataPath + "/../../../../DCIM/SuperBabySitter/";
		// Counter 7 names the file SuperBabySitter7.png, and the tap should raise the counter to
		// 8.
		PlayerPrefs.SetInt ("ScreenShot", 7);
		GameObject camera = Make ("camera", 0, 0);
		camera.AddComponent<AudioSource> ();
		camera.AddComponent<ClickCamera> ();
		Player.Frame ();
		// Removes any leftover file so that File.Exists below proves this tap wrote it.
		File.Delete (dcim + "SuperBabySitter7.png");

		Tap (camera);
		Assert.False (camera.GetComponent<SpriteRenderer> ().enabled);
		Assert.True (File.Exists (dcim + "SuperBabySitter7.png"));
		Assert.Equal (8, PlayerPrefs.GetInt ("ScreenShot"));

		// After two seconds the sprite is shown again and a gallery refresh for the saved path is
		// logged.
		Player.Frame (2f);
		Assert.True (camera.GetComponent<SpriteRenderer> ().enabled);
		Assert.Contains ("GalleryRefresh(com.unity3d.player.UnityPlayer.currentActivity, " + dcim + "SuperBabySitter7.png)", Log);
	}

	[Fact]
	public void FoamButtonShowsTheBrushAndTheArrowComesBack ()
	{
		GameObject brush = Make ("brush", 0, 0, false);
		GameObject arrow = Make ("arrow", 0, 0, false);
		GameObject foamButton = Make ("foamButton", 3, 0);
		Button button = foamButton.AddComponent<Button> ();
		button.brush = brush;
		button.arrow = arrow;

		Tap (foamButton);
		Assert.True (brush.activeSelf);
		Assert.False (arrow.activeSelf);
		// The arrow stays hidden 2.8 seconds after the tap.
		Player.Frame (2.8f);
		Assert.False (arrow.activeSelf);

		// The collider is turned off here so the test can see Active turn it back on.
		foamButton.collider2D.enabled = false;
		GameObject foam = Make ("foam", -3, 0);
		foam.AddComponent<AudioSource> ().Play ();
		Foamactive foamActive = foam.AddComponent<Foamactive> ();
		foamActive.foamBtn = foamButton;
		foamActive.arrow = arrow;
		Player.Frame ();
		// SendMessage calls Active on every component of foam that has it.
		foam.SendMessage ("Active");
		Assert.False (foam.GetComponent<AudioSource> ().isPlaying);
		Assert.True (foamButton.collider2D.enabled);
		Assert.True (arrow.activeSelf);
		Assert.Equal (4.09f, arrow.transform.position.x);
	}

	// 1440 high stretches the screen's height twice as much as its width.
	[Theory, InlineData (720), InlineData (1440)]
	public void TappingTheFoamRevealsTheSpriteUnderTheBrush (int screenHeight)
	{
		// The same pixel asserts must hold at both heights, so tap position to texture pixel
		// mapping has to scale with the screen.
		Screen.height = screenHeight;
		// Every pixel gets a distinct colour, so a revealed pixel can be matched to its source.
		Texture2D original = new Texture2D (200, 200, TextureFormat.ARGB32, false);
		for (int x = 0; x < 200; x++)
			for (int y = 0; y < 200; y++)
				original.SetPixel (x, y, new Color (x / 200f, y / 200f, 0.5f, 1));
		// The brush's left half is opaque and its right half half transparent.
		Texture2D brush = new Texture2D (10, 10, TextureFormat.ARGB32, false);
		for (int x = 0; x < 10; x++)
			for (int y = 0; y < 10; y++)
				brush.SetPixel (x, y, new Color (1, 1, 1, x < 5 ? 1 : 0.5f));
		GameObject foam = Make ("foam", 0, 0);
		foam.GetComponent<BoxCollider2D> ().size = new Vector2 (2, 2);
		// 200 pixels at 100 per unit make the sprite 2 units wide, matching the 2 by 2 collider,
		// so a tap at the origin falls at the texture's centre pixel (100, 100).
		foam.GetComponent<SpriteRenderer> ().sprite = Sprite.Create (original, new Rect (0, 0, 200, 200), new Vector2 (0.5f, 0.5f), 100);
		AppearDisappearSpirite reveal = foam.AddComponent<AppearDisappearSpirite> ();
		reveal.action = AppearDisappearSpirite.ACTION.APPEAR;
		reveal.workOn = AppearDisappearSpirite.WORK_ON.CLICK;
		reveal.dummyTexture = brush;
		reveal.foam = foam;

		Tap (foam);

		Texture2D masked = foam.GetComponent<SpriteRenderer> ().sprite.texture;
		Assert.NotSame (original, masked);
		// The asserts expect the 10-pixel brush centred near pixel 100: column 96 lies in its
		// opaque half and shows the original colour, column 102 in its half-transparent half stays
		// fully transparent, and (10, 10) lies outside it.
		Assert.Equal (original.GetPixel (96, 97), masked.GetPixel (96, 97));
		Assert.Equal (0f, masked.GetPixel (102, 97).a);
		Assert.Equal (0f, masked.GetPixel (10, 10).a);
	}

	GameObject Water (string name)
	{
		// Each water sprite starts fully opaque at x = 2, where the sponge is dragged.
		GameObject water = Make (name, 2, 0);
		water.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		return water;
	}

	Drag BuildSponge ()
	{
		GameObject sponge = Make ("sponge", -3, 0);
		sponge.AddComponent<AudioSource> ();
		Drag drag = sponge.AddComponent<Drag> ();
		drag.water1 = Water ("water1");
		drag.water2 = Water ("water2");
		drag.water3 = Water ("water3");
		drag.next = Make ("next", 5, 0, false);
		return drag;
	}

	[Fact]
	public void SpongeClearsTheWaterAndShowsNext ()
	{
		Drag drag = BuildSponge ();

		// Holding the sponge on the water for 40 frames is expected to fade all three waters, show
		// next and hide the sponge.
		Drag (drag.gameObject, new Vector3 (2, 0, 0), 40);

		Assert.True (drag.water1.GetComponent<SpriteRenderer> ().color.a <= 0);
		Assert.True (drag.water3.GetComponent<SpriteRenderer> ().color.a <= 0);
		Assert.True (drag.next.activeSelf);
		Assert.False (drag.gameObject.activeSelf);
	}

	[Fact]
	public void SpongeReleasedEarlyGoesBack ()
	{
		Drag drag = BuildSponge ();

		// Five frames only partly fade water2. On release the sponge returns to its start at x =
		// -3 and next stays hidden.
		Drag (drag.gameObject, new Vector3 (2, 0, 0), 5);

		Assert.InRange (drag.water2.GetComponent<SpriteRenderer> ().color.a, 0.1f, 0.9f);
		Assert.False (drag.next.activeSelf);
		Assert.True (drag.gameObject.activeSelf);
		Assert.Equal (-3f, drag.transform.position.x);
	}

	cupDrag BuildFeeding ()
	{
		GameObject cup = Make ("cup", 2, 0, false);
		cup.AddComponent<Animator> ();
		GameObject lips = new GameObject ("lips");
		lips.AddComponent<Animator> ();
		GameObject piece = Make ("chocolate", -3, 0);
		piece.collider2D.enabled = false;
		cupDrag feed = piece.AddComponent<cupDrag> ();
		feed.cup = cup;
		feed.lips = lips;
		// With chocolate at 3, the next frame is expected to turn the piece's disabled collider
		// back on.
		AppController.chocolate = 3;
		Player.Frame ();
		return feed;
	}

	[Fact]
	public void PieceDroppedOnTheCupMakesTheBabyDrink ()
	{
		cupDrag feed = BuildFeeding ();
		Assert.True (feed.collider2D.enabled);

		// Drops the piece at the cup's position, which should trigger the drink and cry animations
		// and hide the piece.
		Drag (feed.gameObject, new Vector3 (2, 0, 0), 3);

		Assert.Contains ("cup trigger drink", Log);
		Assert.Contains ("lips trigger cry", Log);
		Assert.False (feed.gameObject.activeSelf);
	}

	[Fact]
	public void PieceDroppedAwayHidesTheCupAndReturns ()
	{
		cupDrag feed = BuildFeeding ();

		// A drop away from the cup hides the cup and sends the piece back to y = 0.
		Drag (feed.gameObject, new Vector3 (-3, 2, 0), 3);

		Assert.False (feed.cup.activeSelf);
		Assert.True (feed.gameObject.activeSelf);
		Assert.Equal (0f, feed.transform.position.y);
	}

	[Fact]
	public void DrinkAnimationEndsAfterTwoCounts ()
	{
		GameObject cup = Make ("cup", 2, 0, false);
		GameObject lips = new GameObject ("lips");
		lips.AddComponent<Animator> ();
		GameObject drink = Make ("drink", 2, 0);
		drink.AddComponent<Animator> ();
		cupAnim anim = drink.AddComponent<cupAnim> ();
		anim.cup = cup;
		anim.lips = lips;
		Player.Frame ();

		// Two Count messages are expected to end the drink on the next frame.
		drink.SendMessage ("Count");
		drink.SendMessage ("Count");
		Player.Frame ();

		Assert.Contains ("drink trigger end", Log);
		Assert.Contains ("lips trigger done", Log);
		Assert.True (cup.activeSelf);
		Assert.False (drink.activeSelf);
	}

	[Fact]
	public void NextShowsWhenSixBearsAreFound ()
	{
		active bears = new GameObject ("bears").AddComponent<active> ();
		bears.next = Make ("next", 0, 0, false);
		// Five bears leave next hidden; the sixth shows it.
		AppController.bearcount = 5;
		Player.Frame ();
		Assert.False (bears.next.activeSelf);

		AppController.bearcount = 6;
		Player.Frame ();
		Assert.True (bears.next.activeSelf);
	}
}
