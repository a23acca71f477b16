/*
 * Configures the shared SwipeControl from the number of tiles in obj. Each frame it places the
 * tiles along x from SwipeControl's smoothValue and lifts the tile nearest that value on y.
 */
using UnityEngine;

public class SwipeManager : MonoBehaviour {

	public float minXPos;
	public float maxXPos=115;
	public float xDist;
	private	float	swipeSmoothFactor	= 1.0f;
	public Texture2D[] levels;
	public Texture2D TEX_LOCK;
	public Texture2D TEX_GLOW;	
	
	public int selectedIndex;

    public Transform[] obj = new Transform[0];
	
	private static SwipeManager _instance  = null;
	public static SwipeManager SharedInstance
	{
		get
		{
			if(_instance == null) //if already not assigned
				_instance = FindObjectOfType(typeof(SwipeManager)) as SwipeManager; //assign the instance of object
			return _instance;
		}
	}
	
	// Use this for initialization
	void Start () {
		
		xDist = maxXPos - minXPos;
		
		// SwipeControl's Start waits 0.2 s before checking this flag, so setting it here lets the
		// Setup call below run with these values.
		SwipeControl.SharedInstance.skipAutoSetup = true;
		SwipeControl.SharedInstance.clickEdgeToSwitch = false;
		SwipeControl.SharedInstance.SetMouseRect(ScaleController.scaledRect(0,230,1280,400));
		SwipeControl.SharedInstance.NumberOfLevel = obj.Length;
		
		
		// With 8 tiles, maxValue is 5, partWidth is 960/5 = 192 (integer division) and
		// swipeSmoothFactor is 0.2.
		SwipeControl.SharedInstance.maxValue = SwipeControl.SharedInstance.NumberOfLevel-3;
		SwipeControl.SharedInstance.partWidth = 960/SwipeControl.SharedInstance.maxValue;
		SwipeControl.SharedInstance.Setup();
		
		swipeSmoothFactor = 1.0f /SwipeControl.SharedInstance.maxValue;
	}
	
	// Update is called once per frame
	void Update () {
		
		for(int i=0; i<SwipeControl.SharedInstance.NumberOfLevel; i++)
		{
			// Equals minXPos + (i - smoothValue) * xDist / maxValue. The next line sets y to 1 -
			// clamp(|i - smoothValue|, 0, 1): 1 for the tile at smoothValue and 0 for tiles a full
			// step or more away.
			obj[i].position = new Vector3(	minXPos +i*(xDist*swipeSmoothFactor)  - SwipeControl.SharedInstance.smoothValue*swipeSmoothFactor*xDist, 
											obj[i].position.y, obj[i].position.z);
			obj[i].position = new Vector3(obj[i].position.x, 1*(1 - Mathf.Clamp(Mathf.Abs(i-SwipeControl.SharedInstance.smoothValue),0.0f,1.0f)), obj[i].position.z);		
		}
		
	}
}
