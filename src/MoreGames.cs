/*
 * Opens the store search page when this object is tapped, after playing its clicked animation and
 * logging an analytics event.
 */
using UnityEngine;

public class MoreGames : MonoBehaviour {
	private Animator myAnim;
	void Start () {
		myAnim = GetComponent<Animator>();
	}

	void Update () {
		if (!AppController.isDialogue && !EscapeScript.isRatus) {
			if (Utility.isClicked_2D (collider2D)) {
				myAnim.SetTrigger ("clicked");
				GoogleAnalytics.GAActivity.Call("generateGAEvent", new object[]{ "UX", "touch", "MoreGames", null});
				Application.OpenURL("market://search?q=pub:Sample+Studio");

			}
		}
	}
}
