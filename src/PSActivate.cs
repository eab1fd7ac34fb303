using UnityEngine;

public class PSActivate : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Activation happens in Awake, so Social calls made in any Start go to Play Games.
		GooglePlayGames.PlayGamesPlatform.Activate ();
	}

	void Start () {
		Debug.Log ("IsSignIn " + Social.localUser.authenticated);
		// Sign-in is tried once at startup, and its result is only logged.
		if (!Social.localUser.authenticated) {
			Debug.Log ("in SignIN");
			Social.localUser.Authenticate( (bool success) =>	{
				Debug.Log ("Authenticated " + success);
			});
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
