using UnityEngine;

/// <summary>
/// Touch input for the scripts: touch 0, as the game runs on a phone.
/// </summary>
public class Utility
{
	public static bool isTouched(){
		return Input.touchCount > 0;
	}

	public static TouchPhase getTouched_Phase2D(int i){
		return Input.GetTouch (i).phase;
	}

	public static Vector2 getPositionVector2(){
		return Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
	}

	// True in the frame a touch begins on c.
	public static bool isClicked_2D(Collider2D c){
		return isTouched () && getTouched_Phase2D (0) == TouchPhase.Began && Physics2D.OverlapPoint (getPositionVector2 ()) == c;
	}

	// The button click, played from the Android activity's sound pool while the sound is on.
	public static void SoundPollInitCall(){
		if (AppController.VolumeOn) {
			GoogleAnalytics.GAActivity.Call ("playClickSound");
		}
	}
}
