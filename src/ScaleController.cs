using UnityEngine;

/// <summary>
/// Maps rects laid out on the 1280 by 800 design screen onto the real screen: x and width by
/// Screen.width / 1280, y and height by Screen.height / 800.
/// </summary>
public class ScaleController
{
	public static Rect scaledRect(float x, float y, float width, float height)
	{
		float xScale = Screen.width / 1280f;
		float yScale = Screen.height / 800f;
		return new Rect(x * xScale, y * yScale, width * xScale, height * yScale);
	}
	
	public static Rect scaledRect(Rect rect)
	{
		return scaledRect(rect.x, rect.y, rect.width, rect.height);
	}
	
	/// <summary>
	/// Lets the caller draw in design-screen units.
	/// </summary>
	public static void setGUIScale()
	{
		GUI.matrix = Matrix4x4.Scale(new Vector3(Screen.width / 1280f, Screen.height / 800f, 1f));
	}
}
