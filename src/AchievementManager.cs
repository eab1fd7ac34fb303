/*
 * Checks a fixed table of achievement criteria against counters saved in PlayerPrefs, and reports
 * the ones that are met to the Social platform. The Logs methods change a counter and then call
 * UnlockAchievement. That method walks the table by index, pairing entry i with the PlayerPrefs
 * flag "Achievement"+i and with Logs.AchievementKeys[i]. The builder methods create data over the
 * per-level keys such as "3GameCount" that Logs.LevelPlaying writes.
 */
using UnityEngine;
using System;
using GooglePlayGames;
using UnityEngine.SocialPlatforms.Impl;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

public class AchievementManager
{
	static Action <bool> statsAction=null;
	static Action <bool> achievementAction=null;
	/// <summary>
	/// The position of each entry is its identity: it picks the saved flag "Achievement"+i and the
	/// platform key Logs.AchievementKeys[i]. Reordering entries or adding one without a matching
	/// key shifts or breaks that pairing.
	/// </summary>
	public static AchievementCriteria[] achievementCriteria = new AchievementCriteria[] {
		new AchievementCriteria (/*Order =-*/0, new [] {/*can be more than 1 data */new AchievementData (Logs.isRateUs, 1) }),
		new AchievementCriteria (/*Order =-*/0, new [] {/*can be more than 1 data */new AchievementData (Logs.isFaceBookShare, 1) }),
		new AchievementCriteria (/*Order =-*/0, new [] {/*can be more than 1 data */new AchievementData ("1GameCount", 1) }),
		new AchievementCriteria (/*Order =-*/0, new [] {/*can be more than 1 data */new AchievementData ("2GameCount", 3) }),
		new AchievementCriteria (/*Order =-*/0, new [] {/*can be more than 1 data */new AchievementData ("3GameCount", 2) }),
		new AchievementCriteria (/*Order =-*/0, new [] {/*can be more than 1 data */new AchievementData ("4GameCount", 1) }),
		new AchievementCriteria (/*Order =-*/0, new [] {/*can be more than 1 data */new AchievementData ("5GameCount", 3) }),

		new AchievementCriteria (/*Order =-*/0, GetAchievementGamePlayOnce()),
		new AchievementCriteria (/*Order =-*/0, GetAchievementGamePlay_5_Times()),
	};

	public static void UnlockAchievement(){
		for (int i = 0; i < achievementCriteria.Length; i++) {
			// PlayerPrefs.GetInt returns 0 for a missing key, so an entry counts as not yet earned
			// until its flag is written.
			if (PlayerPrefs.GetInt ("Achievement" + i) == 0) {
				if (achievementCriteria [i].IsUnlocked ()) {
					PlayerPrefs.SetInt ("Achievement" + i, 1);
					// "AchievementCount" grows only on the first unlock of an entry, because the
					// flag set just above skips this branch on later calls.
					PlayerPrefs.SetInt ("AchievementCount", PlayerPrefs.GetInt ("AchievementCount") + 1);
					Debug.Log ("comming");
					Achivement.ActivateImage ();
					Social.ReportProgress(Logs.AchievementKeys[i], 100, (bool success) =>{
						Debug.Log("Success " + success);
					});
				}
			} else {
				// Entries already earned are reported at 100 again on every call.
				Social.ReportProgress(Logs.AchievementKeys[i], 100, (bool success) =>{
					Debug.Log("Success " + success);
				});
			}
		}
	}
	public static AchievementData[] GetAchievementGamePlayOnce(){
		AchievementData[] achievementData = new AchievementData[5];
		for (int i = 0; i < 5; i++) {
			// Builds keys "1GameCount" to "5GameCount", each with the value 1. These match the
			// keys that LevelPlaying(Logs.gameCount, level) writes for levels 1 to 5.
			achievementData [i] = new AchievementData ((i + 1) + Logs.gameCount, 1);
		}
		return achievementData;
	}

	public static AchievementData[] GetAchievementGamePlay_5_Times(){
		AchievementData[] achievementData = new AchievementData[5];
		for (int i = 0; i < 5; i++) {
			achievementData [i] = new AchievementData ((i + 1) + Logs.gameCount, 5);
		}
		return achievementData;
	}

	public static AchievementData[] GetAchievementGamePlayOnce_10_Times(){
		AchievementData[] achievementData = new AchievementData[10];
		for (int i = 0; i < 10; i++) {
			// Uses offset 3, so the keys run from "3GameCount" to "12GameCount", each with the
			// value 10.
			achievementData [i] = new AchievementData ((i + 3) + Logs.gameCount, 10);
		}
		return achievementData;
	}
}
