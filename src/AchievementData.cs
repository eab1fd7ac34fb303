/// <summary>
/// One condition of an achievement: the PlayerPrefs key must reach value.
/// </summary>
public class AchievementData
{
	public string key;
	public int value;

	public AchievementData(string key, int value){
		this.key = key;
		this.value = value;
	}
}
