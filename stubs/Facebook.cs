// Stand-in for the Facebook SDK for Unity, a sign-in and sharing service: init and login always
// succeed, and a post gets the next post number as its id. Each call logs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

public delegate void InitDelegate ();
public delegate void HideUnityDelegate (bool isUnityShown);
public delegate void FacebookDelegate (FBResult result);

public class FBResult
{
	public string Text;
	public string Error;
	public Texture2D Texture;
}

public static class FB
{
	static int posts;

	public static bool IsInitialized { get; private set; }
	public static bool IsLoggedIn { get; private set; }

	public static void Init (InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
	{
		IsInitialized = true;
		Debug.Log ("FB initialised");
		onInitComplete ();
	}

	public static void Login (string scope, FacebookDelegate callback)
	{
		IsLoggedIn = true;
		Debug.Log ("FB logged in for " + scope);
		callback (new FBResult { Text = "{}" });
	}

	public static void Logout ()
	{
		IsLoggedIn = false;
		Debug.Log ("FB logged out");
	}

	public static void Feed (string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "",
		string picture = "", string mediaSource = "", string actionName = "", string actionLink = "", string reference = "",
		Dictionary<string, string[]> properties = null, FacebookDelegate callback = null)
	{
		posts++;
		Debug.Log ("FB post " + posts + ": " + String.Join (" | ", toId, link, linkName, linkCaption, linkDescription, picture, mediaSource, actionName, actionLink, reference));
		if (callback != null)
			callback (new FBResult { Text = "{\"id\":\"" + posts + "\"}" });
	}
}

namespace Facebook.MiniJSON
{
	public static class Json
	{
		public static object Deserialize (string json)
		{
			return Value (JsonDocument.Parse (json).RootElement);
		}

		static object Value (JsonElement e)
		{
			switch (e.ValueKind) {
			case JsonValueKind.Object: return e.EnumerateObject ().ToDictionary (p => p.Name, p => Value (p.Value));
			case JsonValueKind.Array: return e.EnumerateArray ().Select (Value).ToList ();
			case JsonValueKind.String: return e.GetString ();
			// Every number comes back as a double, where MiniJSON gives a long for one written
			// without a decimal point, so unboxing such a value as long throws here only.
			case JsonValueKind.Number: return e.GetDouble ();
			case JsonValueKind.True: return true;
			case JsonValueKind.False: return false;
			default: return null;
			}
		}
	}
}
