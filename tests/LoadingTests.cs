/*
 * Checks that the loading scene stretches its background to the 1280 by 800 screen, sizes the logo
 * to 400 by 200 and loads the scene set in Loading.levelName, and that loadingAdjust alone
 * stretches a GUITexture named background.
 */
using UnityEngine;
using Xunit;

public class LoadingTests : GameTest
{
	[Fact]
	public void StretchesTheBackgroundSizesTheLogoAndLoadsTheNamedScene()
	{
		Loading.levelName = "SelectLevel";
		Run("load Loading");
		GUITexture background = Gui("BlackBG"), logo = Gui("MTS_LOGO");
		Assert.StartsWith("scene SelectLevel\n", Run("wait 0.1"));
		Near(new Rect(0, 0, 1280, 800), background.pixelInset);
		Near(new Rect(0, 0, 400, 200), logo.pixelInset);
	}

	[Fact]
	public void VariantZeroStretchesItsBackground()
	{
		Run("load empty");
		GUITexture background = new GameObject("background").AddComponent<GUITexture>();
		new GameObject("loadingAdjust").AddComponent<loadingAdjust>();
		Run("wait 0.1");
		Near(new Rect(0, 0, 1280, 800), background.pixelInset);
	}
}
