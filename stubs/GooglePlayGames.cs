// Stand-in for the Google Play Games plug-in, a sign-in service: signing in always succeeds, and
// achievements are kept in memory while someone is signed in. Each call logs.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		static PlayGamesPlatform instance;
		LocalUser user = new LocalUser ();
		Dictionary<string, Achievement> achievements = new Dictionary<string, Achievement> ();

		public static PlayGamesPlatform Activate ()
		{
			if (instance == null)
				instance = new PlayGamesPlatform ();
			Social.Active = instance;
			Debug.Log ("PlayGames activated");
			return instance;
		}

		public ILocalUser localUser { get { return user; } }

		/// <summary>
		/// Signs in at once without any sign-in screen and always reports true; the plug-in can
		/// fail and pass false.
		/// </summary>
		public void Authenticate (ILocalUser localUser, Action<bool> callback)
		{
			user.SetAuthenticated (true);
			Debug.Log ("PlayGames signed in");
			callback (true);
		}

		public void SignOut ()
		{
			user.SetAuthenticated (false);
			Debug.Log ("PlayGames signed out");
		}

		public void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			if (user.authenticated)
				achievements [achievementID] = new Achievement { Id = achievementID, IsUnlocked = progress >= 100 };
			Debug.Log ("PlayGames ReportProgress " + achievementID + " " + progress + (user.authenticated ? " kept" : " refused: nobody signed in"));
			callback (user.authenticated);
		}

		public void ShowAchievementsUI ()
		{
			Debug.Log ("PlayGames achievements screen: " + String.Join (", ", achievements.Values.Select (a => a.Id + (a.IsUnlocked ? " unlocked" : " locked"))));
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	public class Achievement
	{
		public string Id;
		public bool IsUnlocked;
	}
}
