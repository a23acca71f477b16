/*
 * Checks the truck-selection scene: its next and previous controls, as GUI buttons and as objects
 * hit by a raycast, step the static clickCount and play aClip3; the back and store buttons load
 * their scenes after half a second; and the first load writes the level prefs.
 */
using UnityEngine;
using Xunit;

public class TruckSelectionTests : GameTest
{
	[Fact]
	public void NextPlaysItsClipAndBackBouncesToTheMenu()
	{
		Run("load TruckSelection", "wait 2");
		SelectCar.clickCount = 0;
		Assert.Equal("sound aClip3\n", Run("tap 1150 400"));
		Assert.Equal(1, SelectCar.clickCount);
		Assert.Equal("", Run("tap 50 40"));
		Assert.Equal("scene menu\n", Run("wait 0.5"));
		Run("load TruckSelection", "wait 2");
		Assert.Equal("scene Store\n", Run("tap 1100 40", "wait 0.5"));
	}

	[Fact]
	public void FirstLoadSeedsLevelPrefsOnce()
	{
		Run("load TruckSelection", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(-1, PlayerPrefs.GetInt(gameEnum.LevelsPurchased));
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		Run("load TruckSelection", "wait 0.1");
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void GuiButtonsStepTheCountAndHideAtTheEnds()
	{
		Run("load TruckSelection", "wait 2");
		SelectCar.clickCount = 0;
		// At 0, previous plays nothing, and five next taps give only four sounds because the count
		// stops at 4.
		Assert.Equal("", Run("tap 90 400"));
		Assert.Equal(4, Count(Run("tap 1150 400", "tap 1150 400", "tap 1150 400", "tap 1150 400", "tap 1150 400"), "sound aClip3"));
		Assert.Equal(4, SelectCar.clickCount);
		Assert.Equal("sound aClip3\n", Run("tap 90 400"));
		Assert.Equal(3, SelectCar.clickCount);
		// With Bikes moved to x 0, the test expects previous to sound without changing the count
		// and the next tap to set it to 1.
		GameObject.Find("Bikes").transform.position = new Vector3(0, 0, 0);
		Assert.Equal("sound aClip3\n", Run("tap 90 400"));
		Assert.Equal(3, SelectCar.clickCount);
		Run("tap 1150 400");
		Assert.Equal(1, SelectCar.clickCount);
	}

	[Fact]
	public void ArrowsAndMoreGamesAreHitByTheRaycast()
	{
		Run("load TruckSelection", "wait 2");
		SelectCar.clickCount = 0;
		Run("tap 1150 250", "tap 1150 250");
		Assert.Equal(2, SelectCar.clickCount);
		Run("tap 100 250", "wait 0.2");
		Assert.Equal(1, SelectCar.clickCount);
		Assert.Equal(0, GameObject.Find("Bikes").transform.position.x);
		Run("tap 1150 250");
		Assert.Equal(1, SelectCar.clickCount);
		Assert.Equal("log on moregames\nlog ad service: moreGames\n", Run("tap 640 100"));
	}
}
