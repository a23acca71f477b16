using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game's state is static, as in the engine: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example afresh (no saved prefs, the menu loaded) and types its commands.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		WebViewTest.ismoreGamesShowing = false;
		Run();
		Host.Start();
	}

	protected static string Run(params string[] commands)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach (string command in commands)
			Host.Run(command);
		return output.ToString().Replace("\r", "");
	}

	protected static GUITexture Gui(string name)
	{
		return GameObject.Find(name).guiTexture;
	}

	protected static Rect Drawn(string texture)
	{
		return Player.drawn.Find(d => d.Key.name == texture).Value;
	}

	protected static void Near(Rect expected, Rect actual)
	{
		Assert.Equal(new float[] { expected.x, expected.y, expected.width, expected.height }, new float[] { actual.x, actual.y, actual.width, actual.height }, (a, b) => Math.Abs(a - b) < 0.01f);
	}

	protected static int Count(string output, string line)
	{
		return Array.FindAll(output.Split('\n'), l => l == line).Length;
	}
}
