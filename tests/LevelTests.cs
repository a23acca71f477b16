/*
 * Loads level1, and TruckSelection for one check, then drives it with presses, held keys, drags,
 * messages and trigger hits, checking the pedal flags and textures, the gear lever, pause, score
 * pickups, checkpoints and timed effects. Static game flags are set by hand where a test needs a
 * state it does not reach by input.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void PedalsWorkOnlyOnceTheControlsShow()
	{
		Assert.Contains("log ad service: runActions INGAME_page\n", Run("load level1", "wait 0.1"));
		Run("press 1150 120");
		Assert.False(multitouch.accelG);
		// The pedals respond only after PauseController receives IsPauseDisbled, so the press at
		// (1150, 120) before that leaves accelG false.
		Run("release", "send PauseController IsPauseDisbled", "press 1150 120");
		Assert.True(multitouch.accelG);
		Assert.Equal("DrivePressed", Gui("GDrivee").texture.name);
		Run("release", "press 930 120");
		Assert.False(multitouch.accelG);
		Assert.True(multitouch.deAccelG);
		Run("release", "wait 0.1");
		Assert.False(multitouch.deAccelG);
		Assert.Equal("DriveReleased", Gui("GDrivee").texture.name);
		Assert.Equal("BrakeReleased", Gui("Gbrake").texture.name);
	}

	[Fact]
	public void ArrowKeysDriveAndTheRearDisplayNeedsCamviewTwoInReverse()
	{
		Run("load level1", "wait 0.1");
		Player.keys.Add(KeyCode.UpArrow);
		Run("wait 0.1");
		Player.keys.Clear();
		Assert.True(multitouch.accelG);
		Player.keys.Add(KeyCode.DownArrow);
		Run("wait 0.1");
		Player.keys.Clear();
		Assert.True(multitouch.deAccelG);
		// The rear display is expected only while camview is 2 and the gear is swiped into
		// reverse, and setting camview back to 1 removes it.
		JControlledCar.camview = 2;
		changetexture.swipegear = true;
		Run("wait 0.1");
		Assert.NotNull(GameObject.Find("RearDisplay"));
		JControlledCar.camview = 1;
		Run("wait 0.1");
		Assert.Null(GameObject.Find("RearDisplay"));
	}

	[Fact]
	public void GearLeverFollowsSwipesOnTheGearSet()
	{
		// Dragging up on the gear set at x 80 shows the Down lever and sets swipegear, and
		// dragging down restores Up.
		Run("load level1", "wait 0.1", "drag 80 250 80 150");
		Assert.Equal("Down", Gui("gear").texture.name);
		Assert.True(changetexture.swipegear);
		Run("drag 80 150 80 250");
		Assert.Equal("Up", Gui("gear").texture.name);
		Assert.False(changetexture.swipegear);
		// A drag at x 300 is off the gear set, and a swipe on it is ignored while the try-again
		// screen shows. isTryagainShowing is static and the constructor does not reset it, so it
		// is cleared before the assert.
		Run("drag 300 250 300 150");
		Assert.False(changetexture.swipegear);
		JControlledCar.isTryagainShowing = true;
		Run("drag 80 250 80 150");
		JControlledCar.isTryagainShowing = false;
		Assert.False(changetexture.swipegear);
	}

	[Fact]
	public void PauseHidesAndShowsThePlayControls()
	{
		Run("load level1", "wait 0.1", "send PauseController IsPauseDisbled");
		Assert.NotNull(GameObject.Find("timerBG"));
		Assert.NotNull(GameObject.Find("GDrivee"));
		Run("send PauseController IsPauseEnabled");
		Assert.Null(GameObject.Find("timerBG"));
		Assert.Null(GameObject.Find("NewPlayareabtns"));
	}

	[Fact]
	public void MoneyBundleScoresOnceForTheCarOnly()
	{
		Run("load level1", "wait 0.1");
		int score = JControlledCar.totalScoreNsr;
		Collider other = new GameObject("OTHER").AddComponent<Collider>();
		// A collider on an object named OTHER scores nothing, while the hit command adds 100 once;
		// a second hit prints an error and leaves the score unchanged.
		GameObject.Find("moneyBundle").SendMessage("OnTriggerEnter", other);
		Assert.Equal(score, JControlledCar.totalScoreNsr);
		Run("hit moneyBundle");
		Assert.Equal(score + 100, JControlledCar.totalScoreNsr);
		Assert.StartsWith("error", Run("hit moneyBundle"));
		Assert.Equal(score + 100, JControlledCar.totalScoreNsr);
	}

	[Fact]
	public void CheckpointsSetTheirFlagsAndHide()
	{
		// trigger2 is hit before trigger1, and only startnow2 is expected to stay true, until
		// reloading level1 clears it.
		Run("load level1", "wait 0.1", "hit trigger2", "hit trigger1");
		Assert.True(moveCarNow.startnow2);
		Assert.False(moveCarNow.startnow1);
		Assert.Null(GameObject.Find("trigger2"));
		Assert.Null(GameObject.Find("trigger1"));
		Run("load level1", "wait 0.1");
		Assert.False(moveCarNow.startnow2);
	}

	[Fact]
	public void StarEffectPlaysItsCellsThenHides()
	{
		Assert.Contains("sound aClip2\n", Run("load level1", "wait 0.1"));
		Assert.Equal(540, Drawn("StarSheet").x);
		Run("wait 0.1");
		Assert.Equal(440, Drawn("StarSheet").x);
		Run("wait 0.5");
		Assert.Null(GameObject.Find("StarEffect"));
	}

	[Fact]
	public void TutorialHandAlternatesEveryFifthOfASecond()
	{
		Run("load level1", "wait 0.2");
		Renderer hand = GameObject.Find("TapTutorial").GetComponent<Renderer>();
		Assert.Equal("TEX_HAND0", hand.material.mainTexture.name);
		Run("wait 0.2");
		Assert.Equal("TEX_HAND1", hand.material.mainTexture.name);
		Run("wait 0.2");
		Assert.Equal("TEX_HAND0", hand.material.mainTexture.name);
	}

	[Fact]
	public void DecorationsTurnAsTheirCodeSays()
	{
		Run("load TruckSelection", "wait 1");
		// Assert.Equal with precision 1 compares after rounding to one decimal, so 6 accepts about
		// 5.95 to 6.05.
		Assert.Equal(6, GameObject.Find("RotateTruck").transform.eulerAngles.z, 1);
		Assert.Equal(60, GameObject.Find("carRevolveAnim").transform.eulerAngles.y, 1);
		Run("load level1", "wait 1");
		Assert.Equal(270, GameObject.Find("RotationController0").transform.eulerAngles.y, 1);
		Assert.InRange(GameObject.Find("RotationController1").transform.eulerAngles.y, 198, 200.1f);
		Assert.Equal(0, GameObject.Find("RotationController2").transform.eulerAngles.y);
		Assert.Equal(174.85f, Drawn("texture").width, 1);
		// With the parent at identity and controller 1 turned to 30 degrees, its angle half a
		// second later is expected within two degrees of 30.
		GameObject.Find("RotationParent").transform.localRotation = Quaternion.identity;
		GameObject.Find("RotationController1").transform.Rotate(0, 30, 0);
		Run("wait 0.5");
		Assert.InRange(GameObject.Find("RotationController1").transform.eulerAngles.y, 28, 32);
		Assert.InRange(GameObject.Find("moneyBundle").transform.eulerAngles.x, 1, 90);
	}
}
