/*
 * Posts an achievement to the Facebook feed when its on-screen button is tapped. Start initialises
 * the SDK and picks the feed picture by achievementNo. Update waits until the SDK is ready, the
 * achievement is unlocked in PlayerPrefs and a click lands on this object. A logged-out player
 * goes through FB.Login, whose LoginCallback posts on success; a logged-in player posts at once
 * through CallFBFeed. Callback stores the outcome in lastResponse and marks the share done only
 * when the reply JSON has an id.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Facebook.MiniJSON;

public class FBShare : MonoBehaviour
{
	/// <summary>
	/// Zero-based index of the achievement this button shares. It picks both the picture in
	/// Logs.feedPictureLink and the description text.
	/// </summary>
	public int achievementNo;
	public string FeedToId = string.Empty;
	public string FeedLink = string.Empty;
	public string FeedLinkName = string.Empty;
	public string FeedLinkCaption = string.Empty;
	public string FeedLinkDescription = string.Empty;
	public string FeedPicture = string.Empty;
	public string FeedMediaSource = string.Empty;
	public string FeedActionName = string.Empty;
	public string FeedActionLink = string.Empty;
	public string FeedReference = string.Empty;
	public bool IncludeFeedProperties = false;
	
	protected string lastResponse = string.Empty;
	protected Texture2D lastResponseTexture;
	/// <summary>
	/// Static, so one score value is shared by every instance; it is set through SetCurrentScore.
	/// </summary>
	private static string currentScore; 

	public static void SetCurrentScore(string score)
	{
		currentScore = score;
	}

	void Start(){
		 FB.Init(OnInitComplete, OnHideUnity);
		 InitializeFBFeed();
	}

	void SetFeedLinkDescription(){
		// Cases are one-based, so achievementNo 0 selects case 1 and achievementNo 3 selects case
		// 4. An index outside 0 to 8 hits default and leaves FeedLinkDescription at whatever value
		// it already had.
		switch (achievementNo + 1) {
		case 1:
			FeedLinkDescription = "Loyal Customer - We are the best kind of customers; Yes we are.";
			break;
		case 2:
			FeedLinkDescription = "People Person - Because sharing is caring.";
			break;
		case 3:
			FeedLinkDescription = "Tidy up - My inner spirit is almost up.";
			break;
		case 4:
			FeedLinkDescription = "Best Dressup - Am I looking cute?";
			break;
		case 5:
			FeedLinkDescription = "Super Chef - This food is so tasty.";
			break;
		case 6:
			FeedLinkDescription = "Best Party Planner - This is the best party ever!!!";
			break;
		case 7:
			FeedLinkDescription = "Best Story Teller - Sweet Dreams!!!";
			break;
		case 8:
			FeedLinkDescription = "Best Player - This is an awesome game.";
			break;
		case 9:
			FeedLinkDescription = "Awsome player - I love playing this game again and again.";
			break;
		default:
			break;
			
		}
	}

	void InitializeFBFeed(){
		// This runs once from Start, so later changes to achievementNo do not change the picture,
		// while the description is recomputed on every post.
		FeedPicture = Logs.feedPictureLink [achievementNo];
	}

	void Update()
	{
		if (FB.IsInitialized) {
			// GetInt returns 0 for a missing key, so the button stays inert until a key such as
			// Achievement3 is set to 1.
			if(PlayerPrefs.GetInt ("Achievement" + achievementNo) == 1){
				if (Input.GetMouseButtonDown (0)) {
					Vector3 objPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
					Vector2 mousePos = new Vector2 (objPos.x, objPos.y);
					// The click counts only when the collider found at the world point under the
					// pointer is this object's own.
					if (collider2D == Physics2D.OverlapPoint (mousePos)) {
						GoogleAnalytics.GAActivity.Call("generateGAEvent", new object[]{ "UX", "FBBtns", "FBShare" + achievementNo, null});
						if (!FB.IsLoggedIn) {
							FB.Login ("public_profile,user_friends,email", LoginCallback);
						} else {
							CallFBFeed ();
						}
					}
				}
			}
		}
	}
	
	void OnGUI()
	{
	}
	
	private void OnInitComplete()
	{
		Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
	}

	private void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Is game showing? " + isGameShown);
	}
	
	private void LoginCallback(FBResult result) {
		if (!String.IsNullOrEmpty(result.Error))
		{
			lastResponse = "Error Response:\n" + result.Error;
		}
		else if (!FB.IsLoggedIn)
		{
			lastResponse = "Login cancelled by Player";
			FB.Init(OnInitComplete, OnHideUnity);
		}
		else
		{
			lastResponse = "Login was successful!";
			GoogleAnalytics.GAActivity.Call("generateGAEvent", new object[]{ "UX", "FBBtns", "FBLogin", null});

			// Posting straight after a successful login means the tap that started the login still
			// ends in a share.
			CallFBFeed();
			Debug.Log (lastResponse);
		}
	}
	
	private void CallFBFeed()
	{		
		// The description is refreshed before every post so it matches the current achievementNo.
		SetFeedLinkDescription ();
		Dictionary<string, string[]> feedProperties = null;
		if (IncludeFeedProperties)
		{}
		FB.Feed(
			toId: FeedToId,
			link: FeedLink,
			linkName: FeedLinkName,
			linkCaption: FeedLinkCaption,
			linkDescription: FeedLinkDescription,
			picture: FeedPicture,
			mediaSource: FeedMediaSource,
			actionName: FeedActionName,
			actionLink: FeedActionLink,
			reference: FeedReference,
			properties: feedProperties,
			callback: Callback);
	}
	
	protected void Callback(FBResult result)
	{
		// Cleared first so a texture from an earlier response does not survive a text, error or
		// empty result.
		lastResponseTexture = null;
		// Some platforms return the empty string instead of null.
		if (!String.IsNullOrEmpty(result.Error))
		{
			lastResponse = "Error Response:\n" + result.Error;
			Debug.Log ("lastResponse " + lastResponse);
		}
		else if (!String.IsNullOrEmpty(result.Text))
		{
			lastResponse = "Success Response:\n" + result.Text;
			Debug.Log ("lastResponse " + lastResponse);
			// Only a JSON object with an id key counts as a completed share; other successful
			// replies are just logged.
			var dict = Json.Deserialize(result.Text) as Dictionary<string, object>;		
			object id;
			if (dict.TryGetValue("id", out id))
			{
				Debug.Log("success");
				Logs.LogSetDone(Logs.isFaceBookShare);
			}
		}
		else if (result.Texture != null)
		{
			lastResponseTexture = result.Texture;
			lastResponse = "Success Response: texture\n";
			Debug.Log ("lastResponse " + lastResponse);
		}
		else
		{
			lastResponse = "Empty Response\n";
			Debug.Log ("lastResponse " + lastResponse);
		}

	}
	
}
