/*
 * Toggles Google Play Games sign-in from a tappable sprite whose image shows the action a tap will
 * take. Awake picks the sprite from the current authentication state.
 */
using UnityEngine;

public class SignInSignOut : MonoBehaviour {

	public Sprite signIn;
	public Sprite signOut;
	private SpriteRenderer myRenderer;

	void Awake () {
		myRenderer = GetComponent<SpriteRenderer>();
		Debug.Log ("IsSignIn " + Social.localUser.authenticated);
		if (!Social.localUser.authenticated) {
			myRenderer.sprite = signIn;
		} else {
			myRenderer.sprite = signOut;
		}
	}	

	void Start () {

	}

	void Update () {
		if (Input.GetMouseButtonDown (0)) {			
			Vector3 objPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			Vector2 mousePos = new Vector2(objPos.x, objPos.y);
			if (collider2D == Physics2D.OverlapPoint (mousePos)) {
				if (!Social.localUser.authenticated) {
					// The sprite changes to signOut only when authentication succeeds; a failed
					// attempt leaves signIn showing.
					Social.localUser.Authenticate( (bool success) => {
						if(success){
							GoogleAnalytics.GAActivity.Call("generateGAEvent", new object[]{ "UX", "touch", "GPLogin", null});
							myRenderer.sprite = signOut;
						}
					});
				} else {
					myRenderer.sprite = signIn;
					((GooglePlayGames.PlayGamesPlatform)Social.Active).SignOut();
				}
			}
		}
	}
}
