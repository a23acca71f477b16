using UnityEngine;

/// <summary>
/// The car controller. Its statics carry the level state between the screens.
/// </summary>
public class JControlledCar : MonoBehaviour
{
	public static int currentlevel;
	public static int totalScoreNsr;
	public static bool started;
	public static bool isTryagainShowing;
	public static int camview;
}
