/*
 * Checks the level-selection scene through taps and drags: which cards are drawn open or locked,
 * which level a tap loads, how the swipe value snaps and springs, and how the settings panel mutes
 * sound and blocks input until it is closed.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests : GameTest
{
	[Fact]
	public void TapOnTheOpenCardLoadsItsLevel()
	{
		Run("load SelectLevel", "wait 1");
		// The first card spans x 50 to 350, so the tap at x 200 below lands on it, and the glow
		// reaches 14 pixels past it on each side.
		Near(new Rect(50, 174, 300, 340), Drawn("levels0"));
		Near(new Rect(370, 174, 300, 340), Drawn("TEX_LOCK"));
		Assert.Equal(3, Player.drawn.FindAll(d => d.Key.name == "TEX_LOCK").Count);
		Near(new Rect(36, 255, 328, 270), Drawn("TEX_GLOW"));
		Assert.StartsWith("scene Loading\nscene level1\n", Run("tap 200 400", "wait 0.1"));
		Assert.Equal(1, JControlledCar.currentlevel);
	}

	[Fact]
	public void LocksFollowTheSavedProgress()
	{
		Run("load SelectLevel", "wait 1");
		Assert.Equal("", Run("tap 520 400", "wait 0.1"));
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		Run("load SelectLevel", "wait 1");
		Assert.Equal("", Run("tap 1160 400", "wait 0.1"));
		Assert.StartsWith("scene Loading\nscene level3\n", Run("tap 840 400", "wait 0.1"));
		// The test expects a purchase value of 1 to open the fourth card at x 1160 even with only
		// one level unlocked.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1);
		PlayerPrefs.SetInt(gameEnum.LevelsPurchased, 1);
		Run("load SelectLevel", "wait 1");
		Assert.StartsWith("scene Loading\nscene level4\n", Run("tap 1160 400", "wait 0.1"));
	}

	[Fact]
	public void DragSnapsTheValueAndTheCardsSpringToIt()
	{
		Run("load SelectLevel", "wait 1");
		// A 150-pixel drag to the left snaps the value from 0 to 1 and prints nothing.
		Assert.Equal("", Run("drag 600 400 450 400", "wait 1"));
		Assert.Equal(1, SwipeControl.SharedInstance.currentValue);
		Assert.Equal(1, SwipeControl.SharedInstance.smoothValue, 2);
		Assert.Equal(-100, GameObject.Find("1").transform.position.x, 0);
		Run("drag 200 400 1200 400", "wait 1");
		Assert.Equal(0, SwipeControl.SharedInstance.currentValue);
		Run("drag 1200 400 10 400", "drag 1200 400 10 400", "wait 1");
		Assert.Equal(5, SwipeControl.SharedInstance.currentValue);
	}

	[Fact]
	public void SettingsPanelSlidesInMutesBlocksTheScreenAndCloses()
	{
		Run("load SelectLevel", "wait 2", "tap 50 720", "wait 1");
		Assert.Equal(1, LevelController.SharedInstance.imageIndex);
		Near(new Rect(417, 263, 434, 341), Drawn("TEX_SETTING"));
		Near(new Rect(0, 0, 1280, 800), Drawn("TEX_FADE"));
		Run("tap 635 212");
		Assert.Equal(0, AudioListener.volume);
		Near(new Rect(500, 172, 256, 83), Drawn("TEX_ON"));
		// The fade blocks input, so a card tap, the settings button and a drag all do nothing.
		Assert.Equal("", Run("tap 200 400", "tap 50 720", "drag 600 400 300 400", "wait 1"));
		Assert.Equal(0, SwipeControl.SharedInstance.smoothValue);
		Run("tap 635 212");
		Assert.Equal(1, AudioListener.volume);
		Run("tap 825 608", "wait 1");
		Assert.Equal(-640, LeanTweenManager.SharedInstance.btnRect[0].rect.y);
		Assert.Equal(-1, LevelController.SharedInstance.imageIndex);
		// The test expects one tap on more games to log the ad call twice.
		Assert.Equal(2, Count(Run("tap 1100 720", "wait 0.5"), "log ad service: moreGames"));
	}
}
