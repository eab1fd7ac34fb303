/*
 * Keeps an achievement's order and conditions, and reports it unlocked when each condition's
 * PlayerPrefs value has reached its target.
 */
using UnityEngine;

public class AchievementCriteria
{
	public int order;
	public AchievementData[] data;

	public AchievementCriteria(int order, AchievementData[] data){
		this.order = order;
		this.data = data;
	}

	// Unlocked once every key has reached its value.
	public bool IsUnlocked(){
		for (int i = 0; i < data.Length; i++) {
			// A key never set reads as 0, so any positive target stays unmet until it is stored.
			if (PlayerPrefs.GetInt (data [i].key) < data [i].value) {
				return false;
			}
		}
		// With empty data the loop never runs, so the achievement counts as unlocked.
		return true;
	}
}
