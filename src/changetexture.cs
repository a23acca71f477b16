/*
 * Sizes a gear lever and its gate for the screen, then turns vertical touch drags on the gate into
 * the static swipegear flag. Awake computes the scale with the same formulas as guiControl, but
 * stores the results in instance fields. Update checks each touch that hits gearset and compares
 * its current position with where it began, moving and retexturing the gear when the drag passes a
 * small threshold.
 */
using UnityEngine;

public class changetexture : MonoBehaviour
{

	public GameObject gear;
	public GUITexture gearset;
	private bool isclicked;
	private Vector2 pos1, pos2;
	
	public static bool swipegear;
	public static bool park;
	
	bool isdown;
	bool isright;
	bool isup;
		float xval,xdashval,ydashval,zval;
	
		void Awake()
		{
	
		pos1=new Vector2(0.0f, 0.0f);
		pos2=new Vector2(0.0f, 0.0f);
	
		Input.multiTouchEnabled=true;
	
	
		// The gear's call runs last, so ydashval and zval keep the gear's values, and Update
		// reuses them when it resizes the gear. The gear's position is derived from gearset's new
		// size.
		buttoncalculations(gearset.gameObject.guiTexture.pixelInset.width,gearset.gameObject.guiTexture.pixelInset.height,1280,480);
		gearset.guiTexture.pixelInset= new Rect(0, 0,Screen.width/ydashval,Screen.width/zval);
		
		buttoncalculations(gear.gameObject.guiTexture.pixelInset.width,gear.gameObject.guiTexture.pixelInset.height,1280,480);
		gear.guiTexture.pixelInset=new Rect(gearset.gameObject.guiTexture.pixelInset.width/4.65f,gearset.guiTexture.pixelInset.height/2.41f,Screen.width/ydashval,Screen.width/zval);
		
		swipegear=false;
		park=false;
		}
		void xfun(float buttonwidth,float buttonheight)
		{
		xval=(buttonwidth/buttonheight);
		}
	
	
		void xdashfun(float buttonwidth,float pageres, float minscreen)
		{
		xdashval=((buttonwidth*minscreen)/pageres);
		}
	
		void ydashfun(float minscreen,float xdashval)
		{
		ydashval=minscreen/xdashval;
		}
		
		void zfun()
		{
		zval=xval*ydashval;
		}
	
		void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
		{

		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
		}
		void Update ()
		{
		for (int i = 0; i < Input.touchCount; ++i) {
		
		// Only touch updates that land on gearset count, so a drag that leaves the gate stops
		// updating pos2.
		if(gearset.HitTest(Input.GetTouch(i).position)){
		
		if(Input.GetTouch(i).phase == TouchPhase.Began)
		{
		    pos1 = Input.GetTouch(i).position;
		    pos2 = Input.GetTouch(i).position;
		}
		// Drags are ignored while JControlledCar.isTryagainShowing is set.
		if(Input.GetTouch(i).phase == TouchPhase.Moved && !JControlledCar.isTryagainShowing)
		{
		    pos2 = Input.GetTouch(i).position;
		
		    // Screen Y grows upward. A drag more than 3 pixels down from the touch start shows the
		    // Down texture, moves the gear below the gate and sets swipegear; a drag more than 3
		    // pixels up does the reverse and clears it. Moves within 3 pixels change nothing.
		    if (pos1.y-pos2.y > 3) {
				        gear.guiTexture.texture = Resources.Load("Down") as Texture2D;
				gear.guiTexture.pixelInset=new Rect(gear.guiTexture.pixelInset.x,gearset.guiTexture.pixelInset.height/-4.4f,Screen.width/ydashval,Screen.width/zval);
			
				isdown=true;
				isup=false;
				swipegear=true;
			} 
			
			
			
			else if (pos1.y-pos2.y < -3) {
			
								  	gear.guiTexture.texture = Resources.Load("Up") as Texture2D;
				gear.guiTexture.pixelInset=new Rect(gear.guiTexture.pixelInset.x,gearset.guiTexture.pixelInset.height/2.4f,Screen.width/ydashval,Screen.width/zval);
				
				isup=true;
				isdown=false;
				swipegear=false;
			} 
		}
		}
		}
		}
}
