/// <summary>
/// PlayerPrefs keys of the level progress.
/// </summary>
public class gameEnum
{
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string LevelsPurchased = "LevelsPurchased";
}
