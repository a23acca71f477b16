/// <summary>
/// PlayerPrefs keys written by the menu. TotalUnlockedLevs is the same count of unlocked levels that
/// the level selection reads as gameEnum.LevelsUnlocked.
/// </summary>
public class GameEnums
{
	public const string Truck2unlocked = "Truck2unlocked";
	public const string Truck3unlocked = "Truck3unlocked";
	public const string Truck4unlocked = "Truck4unlocked";
	public const string Truck5unlocked = "Truck5unlocked";
	public const string TotalUnlockedLevs = gameEnum.LevelsUnlocked;
	public const string Score = "Score";
	public const string gplusclicked = "gplusclicked";
}
