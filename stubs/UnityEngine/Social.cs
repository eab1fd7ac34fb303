// Stand-in for Unity 4's Social API (UnityEngine, UnityEngine.SocialPlatforms and its Impl): it
// hands every call to the active platform, which PlayGamesPlatform.Activate sets.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		/// <summary>
		/// Null until PlayGamesPlatform.Activate runs, so any Social call before that throws; Unity
		/// falls back to a default platform.
		/// </summary>
		public static ISocialPlatform Active;

		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			Active.ReportProgress (achievementID, progress, callback);
		}

		public static void ShowAchievementsUI () { Active.ShowAchievementsUI (); }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void Authenticate (ILocalUser user, Action<bool> callback);
		void ReportProgress (string achievementID, double progress, Action<bool> callback);
		void ShowAchievementsUI ();
	}

	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate (Action<bool> callback);
	}
}

namespace UnityEngine.SocialPlatforms.Impl
{
	public class LocalUser : ILocalUser
	{
		public bool authenticated { get; private set; }

		public void SetAuthenticated (bool value) { authenticated = value; }

		public void Authenticate (Action<bool> callback) { Social.Active.Authenticate (this, callback); }
	}
}
