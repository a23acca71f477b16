// Stand-ins for the ad and web-view services (gameConfigs, GameConfigs2015, WebViewTest): no ad or web view
// opens here; each request is only logged.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public const string NoAdsDone = "NoAdsDone";
	public const string INGAME_page = "INGAME_page";
	public static gameConfigs mee;

	void Awake()
	{
		mee = this;
	}

	public void runActions(string page)
	{
		Debug.Log("ad service: runActions " + page);
	}

	public static void moreGames()
	{
		Debug.Log("ad service: moreGames");
	}
}

public class GameConfigs2015
{
	public static void moreGames()
	{
		gameConfigs.moreGames();
	}
}

public class WebViewTest
{
	// Stays false: no web view opens here (a test may set it).
	public static bool ismoreGamesShowing;
}
