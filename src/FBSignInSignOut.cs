/*
 * Toggles Facebook sign-in from a tappable sprite. Awake initialises the SDK, and OnInitComplete
 * shows the signIn or signOut sprite to match the login state. A tap on this object's collider
 * logs in when logged out, or logs out and shows signIn otherwise. LoginCallback switches to
 * signOut only after a successful login.
 */
using UnityEngine;

public class FBSignInSignOut : MonoBehaviour
{
	public Sprite signIn;
	public Sprite signOut;
	private SpriteRenderer myRenderer;
	protected string lastResponse = string.Empty;
	void Awake()
	{
		myRenderer = GetComponent<SpriteRenderer> ();
		FB.Init(OnInitComplete, OnHideUnity);
	}

	private void OnInitComplete()
	{
		Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
		// The sprite shows the action a tap will take: signIn while logged out, signOut while
		// logged in.
		if(!FB.IsLoggedIn){
			myRenderer.sprite = signIn;
		} else {
			myRenderer.sprite = signOut;
		}	
	}
	
	private void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Is game showing? " + isGameShown);
	}

	void Start(){	
		if(FB.IsInitialized){
		}
	}

	void Update()
	{
		if (FB.IsInitialized) {
			if (Input.GetMouseButtonDown (0)) {
				Vector3 objPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				Vector2 mousePos = new Vector2 (objPos.x, objPos.y);
				if (collider2D == Physics2D.OverlapPoint (mousePos)) {
					if (!FB.IsLoggedIn) {					
						FB.Login ("public_profile,user_friends,email", LoginCallback);
					} else {
						FB.Logout();
						myRenderer.sprite = signIn;
					}
				}
			}
		}
	}
	
	private void LoginCallback(FBResult result) {
		if (!string.IsNullOrEmpty(result.Error))
		{
			lastResponse = "Error Response:\n" + result.Error;
		}
		else if (!FB.IsLoggedIn)
		{
			lastResponse = "Login cancelled by Player";
			// A cancelled login runs init again, and its completion resets the sprite from the
			// current login state.
			FB.Init(OnInitComplete, OnHideUnity);
		}
		else
		{
			lastResponse = "Login was successful!";
			GoogleAnalytics.GAActivity.Call("generateGAEvent", new object[]{ "UX", "touch", "FBLogin", null});
			myRenderer.sprite = signOut;
			  
			Debug.Log (lastResponse);
			
		}
	}
}
