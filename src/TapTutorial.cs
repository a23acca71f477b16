/*
 * Alternates the renderer's texture between TEX_HAND[0] and TEX_HAND[1] every 0.2 seconds,
 * starting 0.1 seconds after Start, so TEX_HAND needs at least two entries.
 */
using UnityEngine;

public class TapTutorial : MonoBehaviour {
	
	public Texture2D[] TEX_HAND;
	private bool isTexFrist;
	private int hIndex;
	// Use this for initialization
	void Start () {
	
	InvokeRepeating("HandChange",0.1f, 0.2f); 
	}
	
	void HandChange()
	{
		isTexFrist=!isTexFrist;
	if (isTexFrist) {
            hIndex = 0;
        } else {
            hIndex = 1;
        }
	}
	void Update ()
	{
		transform.renderer.material.mainTexture=TEX_HAND[hIndex];
	}
	
	
}
