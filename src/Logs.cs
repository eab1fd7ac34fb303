/*
 * Holds the PlayerPrefs key names and the platform achievement keys, and offers three ways to
 * record an event. Each recording method writes a PlayerPrefs integer, saves it, and then has
 * AchievementManager check every criterion again. A change to any counter can therefore unlock and
 * report achievements right away.
 */
using UnityEngine;

public class Logs
{
	//Task
	public const string isRateUs = "isRateUs";
	public const string isFaceBookShare = "isFaceBookShare";
	//achievements
	public const string tidy_up = "TidyUp";
	public const string best_Dressup = "BestDressup";
	public const string super_Chef = "SuperChef";
	public const string best_PartyPlanner = "BestPartyPlanner";
	public const string best_StoryTeller = "BestStoryTeller";
	public const string best_Player = "BestPlayer";
	public const string gameCount = "GameCount";

	/// <summary>
	/// Indexed in parallel with AchievementManager.achievementCriteria. Both hold 9 entries, and
	/// entry i of one belongs with entry i of the other.
	/// </summary>
	public static string[]	AchievementKeys = { 
		"ACHIEVEMENT_ID_1",
		"ACHIEVEMENT_ID_2", 
		"ACHIEVEMENT_ID_3", 
		"ACHIEVEMENT_ID_4", 
		"ACHIEVEMENT_ID_5", 
		"ACHIEVEMENT_ID_6", 
		"ACHIEVEMENT_ID_7",
		"ACHIEVEMENT_ID_8",
		"ACHIEVEMENT_ID_9"
	};

	public static string[] feedPictureLink = new string[]{
					"https://s-media-cache-ak0.pinimg.com/originals/c2/ca/fe/c2cafe5d5f93a2ba7e2594b2b600d56c.jpg",
				     "https://s-media-cache-ak0.pinimg.com/originals/83/7f/31/837f317a72f42c974626980de3581eba.jpg",
					"https://s-media-cache-ak0.pinimg.com/originals/46/90/b7/4690b7b0ca5920acc4ed89a2cabce96b.jpg",
				    "https://s-media-cache-ak0.pinimg.com/originals/a3/5b/09/a35b090d4fc87ff129a6f11a07d2ef8f.jpg",
				    "https://s-media-cache-ak0.pinimg.com/originals/48/b9/a2/48b9a207f2a55a28357bf438456386dd.jpg",
	                "https://s-media-cache-ak0.pinimg.com/originals/9c/de/ec/9cdeec52f87cf7ba990d6f6717ba9b28.jpg",
	                "https://s-media-cache-ak0.pinimg.com/originals/9c/de/ec/9cdeec52f87cf7ba990d6f6717ba9b28.jpg",
	                "https://s-media-cache-ak0.pinimg.com/originals/9c/de/ec/9cdeec52f87cf7ba990d6f6717ba9b28.jpg",
	                "https://s-media-cache-ak0.pinimg.com/originals/00/bc/c0/00bcc002d97da95971db0bf2b6b579f0.jpg",
					"https://s-media-cache-ak0.pinimg.com/originals/43/be/13/43be13e74d252efa423cd4aca3f4cc9f.jpg",
	
	};

	public static void LogIncrement(string eventName)
	{
		// A missing key reads as 0, so the first call stores 1.
		PlayerPrefs.SetInt(eventName, PlayerPrefs.GetInt(eventName) + 1);
		// Saving before the unlock check writes the new count to disk even if the check or the
		// report fails.
		PlayerPrefs.Save();
		AchievementManager.UnlockAchievement();
	}
	public static void LogSetDone(string eventName)
	{
		// Marks a one-time event. Calling it again leaves the value at 1.
		PlayerPrefs.SetInt(eventName, 1);
		PlayerPrefs.Save();
		AchievementManager.UnlockAchievement();
	}
	public static void LevelPlaying(string eventName,int level)
	{
		// Prefixes the key with the level number, so level 3 with "GameCount" increments
		// "3GameCount". The per-level criteria in AchievementManager read these keys.
		PlayerPrefs.SetInt(level+eventName, PlayerPrefs.GetInt(level+eventName) + 1);
		PlayerPrefs.Save();
		AchievementManager.UnlockAchievement(); 
	}
}
