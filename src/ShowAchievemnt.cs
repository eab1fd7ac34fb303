/*
 * Opens the platform achievements screen when this object's collider is tapped, and logs an
 * analytics event. A player who is not yet authenticated is asked to sign in first. The screen is
 * then shown from the callback whether or not sign-in succeeded.
 */
using UnityEngine;

public class ShowAchievemnt : MonoBehaviour {

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {			
			Vector3 objPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			Vector2 mousePos = new Vector2(objPos.x, objPos.y);
			if (collider2D == Physics2D.OverlapPoint (mousePos)) {
				GoogleAnalytics.GAActivity.Call("generateGAEvent", new object[]{ "UX", "touch", "Achievement", null});
				if (!Social.localUser.authenticated) {
					Social.localUser.Authenticate( (bool success) => {
						Debug.Log ("Authenticated " + success);
						Social.ShowAchievementsUI ();
					});
				} else {
					Social.ShowAchievementsUI ();
				}
			}
		}
	}
}
