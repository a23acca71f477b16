/*
 * Checks the main menu after four seconds of waiting: where the tweened widgets end up, which
 * scene, link or ad call each button gives, which prefs defaults it writes, and that taps do
 * nothing while more games shows.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void WidgetsTweenInAndPlayLoadsTruckSelectionThroughLoading()
	{
		Run("wait 4");
		Near(new Rect(1006.08f, 356, 200, 80), Gui("PlayBtn").GetScreenRect());
		Near(new Rect(153.6f, 511.2f, 600, 200), Gui("Title").GetScreenRect());
		Assert.Equal(1, Gui("Title").color.a);
		Near(new Rect(12.8f, 688, 200, 80), Gui("rateUs").GetScreenRect());
		// (1100, 400) lies inside the play button's rect, x 1006 to 1206 and y 356 to 436.
		Assert.StartsWith("scene Loading\nscene TruckSelection\n", Run("tap 1100 400", "wait 0.1"));
	}

	[Fact]
	public void EachButtonDoesItsOwnAction()
	{
		Run("wait 4");
		Assert.Equal("scene settingsnew\n", Run("tap 980 300"));
		Run("load menu", "wait 4");
		Assert.Equal("scene Store\n", Run("tap 950 90"));
		Run("load menu", "wait 4");
		// The rate link is expected once for two taps, while the other store link is printed on
		// each tap.
		Assert.Equal("url market://details?id=com.calvivia.transporter3d\n", Run("tap 100 720", "tap 100 720"));
		Assert.Equal(2, Count(Run("tap 850 470", "tap 850 470"), "url market://details?id=com.calvivia.transporter3dpro"));
		Assert.Equal("log ad service: moreGames\n", Run("tap 1080 190"));
		Assert.Equal("", Run("tap 600 300", "wait 0.1"));
	}

	[Fact]
	public void DefaultsAreWrittenOnlyWhereTheKeyIsMissing()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt(GameEnums.Score, 500);
		Run("load menu", "wait 0.1");
		Assert.Equal(500, PlayerPrefs.GetInt(GameEnums.Score));
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs));
		Assert.True(PlayerPrefs.HasKey(GameEnums.Truck5unlocked));
	}

	[Fact]
	public void TapsAreIgnoredWhileMoreGamesShows()
	{
		Run("wait 4");
		WebViewTest.ismoreGamesShowing = true;
		Assert.Equal("", Run("tap 1100 400", "tap 1080 190", "wait 0.1"));
	}
}
