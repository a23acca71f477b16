/*
 * A behaviour with no messages; its one static flag outlives scene loads.
 */
using UnityEngine;

public class Levelcomplete : MonoBehaviour
{
	public static bool cameFromLevelCompeter;
}
