using UnityEngine;

public class AppController
{
	public static bool VolumeOn = true;
	public static bool MusicOn = true;
	// Set while a dialogue is open: the buttons behind it ignore input.
	public static bool isDialogue;

	public static int levellocked;
	public static int animAt;
	public static int scene;
	public static int select;
	public static int chocolate;
	public static int bearcount;

	/// <summary>
	/// Whether the player has rated the game, as Logs records it, so a rating lasts across starts.
	/// </summary>
	public static int isRated {
		get { return PlayerPrefs.GetInt (Logs.isRateUs); }
	}

	/// <summary>
	/// Turns the buttons behind a dialogue off while it is open (on = false) and back on when it
	/// closes.
	/// </summary>
	public static void CollidersOff(GameObject[] buttons, bool on){
		for (int i = 0; i < buttons.Length; i++) {
			buttons [i].collider2D.enabled = on;
		}
		isDialogue = !on;
	}

	// The game is drawn for 1280x720: these scale texture pixels to screen pixels and back.
	public static float getMWidth(float width){
		return width * Screen.width / 1280f;
	}

	public static float getMHeight(float height){
		return height * Screen.height / 720f;
	}

	public static float getRWidth(float width){
		return width * 1280f / Screen.width;
	}

	public static float getRHeight(float height){
		return height * 720f / Screen.height;
	}
}
