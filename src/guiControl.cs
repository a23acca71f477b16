/*
 * Converts a button's design size into on-screen pixel divisors and stores them in shared static
 * fields, which callers read right after calling buttoncalculations.
 */
using UnityEngine;

public class guiControl : MonoBehaviour {
	public static float zval, xval, xdashval, ydashval, buttonwidth, buttonheight, pageres, minscreen;
	public static void xfun(float buttonwidth,float buttonheight)
	{
		xval=(buttonwidth/buttonheight);
	}
	
	
	public static void xdashfun(float buttonwidth,float pageres, float minscreen)
	{
		xdashval=((buttonwidth*minscreen)/pageres);
	}
	
	public static void ydashfun(float minscreen,float xdashval)
	{
		ydashval=minscreen/xdashval;
	}
	
	public static void zfun()
	{
		zval=xval*ydashval;
	}
	
	/// <summary>
	/// The steps must run in this order because each uses earlier results. With width 200, height
	/// 100, pageres 1280 and minscreen 480, xval is 2, xdashval is 75, ydashval is 6.4 and zval is
	/// 12.8, so a 1920-wide screen gets 300x150. The result is the design size times
	/// Screen.width/pageres.
	/// </summary>
	public static void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}
}
