using UnityEngine;
using System.Collections;

/// <summary>
/// Turns a drag inside mouseRect into the float smoothValue, snaps the integer currentValue within
/// 0..maxValue on release, and springs smoothValue toward it while nothing is held.
/// </summary>
public class SwipeControl : MonoBehaviour 
{
	public	bool	controlEnabled		= true;		//true if swipe action on this object is enabled, otherwise it's disabled	
	public	bool	allowInput			= true;		//on mouse down / touches begin, true if input evaluated on object is disabled
	public	bool	clickEdgeToSwitch	= true;		//if true, clicking left edge of mouse area causes currentValue to decrease by 1, vice versa (clicking right edge)
	public	bool	skipAutoSetup		= false;	//set to true if auto-setup within the object sometimes conflict with your class, if true, match parameters manually
	
	//Setup variables (Basic setting used to define swipe algorithm and calculation)
	public	float	partWidth;						//swipeable space divided by segments (eg. width / 5 means 5 toggle-able segments)
	public	int		startValue			= 0;		//initial value at scene startup
	public	int		currentValue		= 0;		//the integer value of current switch
	public	int		maxValue			= 0;		//maximum integer value

	//Inputs variables (definition of rectangular area where object is intended to be swiped or clicked)
	public	Matrix4x4	matrix	= Matrix4x4.identity;	//Swipe's space matrix (useful for intercommunicating between scene's space with GUI's space)
	public	Rect		mouseRect;						//(GUI Space) On-mouse-down and swiping action evaluated to object will happen if if inside this area
	public	Rect		leftEdgeRectForClickSwitch;		//(GUI Space) Clicking this area will cause currentValue to decrease by 1
	public	Rect		rightEdgeRectForClickSwitch;	//(GUI Space) Clicking this area will cause currentValue to increase by 1
	int[]		fingerStartArea		= new int[5];		//5 value of iPhone Touch's fingers in a scene (0 if finger not in swipeable area, 1 if fell in swipeable area, eg. [1,0,0,0,0] means finger 0 is in swipe area, other fingers not in swipe area)

	//Swipe calculations variable
	bool	touched				= false;
	int		mouseStartArea		= 0;
	public	float	smoothValue			= 0f;	//a floating value, smoothValue is the actual indicator where comparison towards currentValue must be made
	float	smoothStartPos		= 0f;
	float	smoothDragOffset	= 0.2f;
	float	lastSmoothValue		= 0;
	float	realtimeStamp		= 0;
	public	float 	maxSpeed			= 20.0f;		//used to restrict floating value (smoothValue) 
	public	float   tempSmoothValue		= 0.12f;        //used to restrict floating value (smoothValue), must be greater or equal to tempSpeed to prevent stack from moving
	public	float	tempSpeed			= 0.12f;        //used to override value responsiveness. (the greater the value the slower floating value smoothValue will follow mouse-drag / touch-drag coordinate) the value is recommended equal to tempSmoothValue to prevent stack from moving	
	float	partFactor			= 1;
	float[] prevSmoothValue		= new float[5];		//used to track previous rate(velocity) of smoothValue. Higher value means that the slider somehow is moving faster before reaching, user must take this value as a consideration if user would like to make a part-move algorithm (eg. showing label where value doesn't intercept a perfect segmented position)
	float	xVelocity			= 0;
	
	public int NumberOfLevel;    
	private Vector2 mStartPos;
	private Vector3 pos;
	private Vector2 tPos;
	
	public	bool debug			= false;
	
	
	private static SwipeControl _instance  = null;
	public static SwipeControl SharedInstance
	{
		get
		{
			if(_instance == null) //if already not assigned
				_instance = FindObjectOfType(typeof(SwipeControl)) as SwipeControl; //assign the instance of object
			return _instance;
		}
	}

	IEnumerator Start()
	{
		if(clickEdgeToSwitch && !allowInput)
			Debug.LogWarning("You have enabled clickEdgeToSwitch, but it will not work because allowInput is disabled!", this);
		
		// The 0.2 s wait lets other scripts set skipAutoSetup or the rects in their own Start
		// before auto setup reads them.
		yield return new WaitForSeconds(0.2f);
		if(!skipAutoSetup)
			Setup();
	}
	
	public void Setup() //manual call from external scripts (useful at skipped auto setup)
	{
		// partWidth must be nonzero; partFactor converts pixels to value units, e.g. partWidth 320
		// gives one value step per 320 px.
		partFactor		= 1.0f / partWidth;
		// smoothValue takes currentValue before it is replaced by startValue, so if they differ
		// the spring carries smoothValue over to startValue.
		smoothValue		= currentValue;
		currentValue 	= startValue;
		startValue		= currentValue;

		// A zero rect counts as unset and leaves mouseRect as it is.
		if(mouseRect != new Rect(0, 0, 0, 0))
			SetMouseRect(mouseRect);
		// Edge rects are derived only while the left one is still all zero, so rects set by
		// SetEdgeRects are kept.
		if(leftEdgeRectForClickSwitch == new Rect(0, 0, 0, 0))
			CalculateEdgeRectsFromMouseRect();
		
		// A zero matrix has no usable inverse for the input mapping, so it is replaced with
		// identity.
		if(matrix == Matrix4x4.zero)
			matrix	= Matrix4x4.identity.inverse;
	}
	
	public void SetMouseRect(Rect myRect)
	{
		mouseRect		= myRect;
	}
	
	public void CalculateEdgeRectsFromMouseRect()
	{		
		CalculateEdgeRectsFromMouseRect(mouseRect);
	}
	
	public void CalculateEdgeRectsFromMouseRect(Rect myRect)
	{
		leftEdgeRectForClickSwitch.x		=	myRect.x;
		leftEdgeRectForClickSwitch.y		=	myRect.y;
		leftEdgeRectForClickSwitch.width	=	myRect.width * 0.5f;
		leftEdgeRectForClickSwitch.height	=	myRect.height;
		
		rightEdgeRectForClickSwitch.x		=	myRect.x	+	myRect.width * 0.5f;
		rightEdgeRectForClickSwitch.y		=	myRect.y;
		rightEdgeRectForClickSwitch.width	=	myRect.width * 0.5f;
		rightEdgeRectForClickSwitch.height	=	myRect.height;
	}
	
	public void SetEdgeRects(Rect leftRect, Rect rightRect)
	{
		leftEdgeRectForClickSwitch	= leftRect;
		rightEdgeRectForClickSwitch	= rightRect;
	}
	
	float GetAvgValue(float[] arr)
	{
		float avg = 0;
		for(int i=0; i<arr.Length; i++)
			avg += arr[i];
		// Divides by the length, so an empty array gives NaN; prevSmoothValue always holds 5
		// entries.
		avg /= arr.Length;
		
		return avg;
	}
	
	void FillArrayWithValue(float[] arr, float val)
	{
		for(int i=0; i<arr.Length; i++)
			arr[i] = val;
	}
	
	void Update()
	{
		//====================================================================//
		//------------------------ SWIPE ALGORITHM									
		//====================================================================//
	
	if(LevelController.SharedInstance.imageIndex==1)
			return;
		
		// When LevelController's imageIndex is 1 the return above skips input and the spring, so
		// the carousel stays frozen.
		if(controlEnabled)
		{		
			touched = false;
			
			//--- INPUTS EVALUATION...
			if(allowInput)
			{
				//--- MOUSE INPUT EVALUATION...
				if(Input.GetMouseButton(0) || Input.GetMouseButtonUp(0))
				{
					// Input.mousePosition has its origin at the bottom left, while GUI space has
					// it at the top left, hence the flipped y.
					pos 	= new Vector3(Input.mousePosition[0], Screen.height - Input.mousePosition[1] , 0);
					// The inverse matrix maps screen points into the same space as mouseRect.
					tPos 	= matrix.inverse.MultiplyPoint3x4(pos);
					
					//if mouse button falls inside mouse area, we'll notify there's at least one mouse click falls in mouse area
					if(Input.GetMouseButtonDown(0) && mouseRect.Contains(tPos))
						mouseStartArea = 1;					
					
					if(mouseStartArea == 1)
					{
						touched = true;
					
						if(Input.GetMouseButtonDown(0))
						{
							mStartPos		= tPos;
							// Makes smoothValue equal its current value at press; dragging left
							// raises it. With smoothValue 2, partFactor 1/320, a drag from x 500
							// to x 180 gives 2 + 320/320 = 3.
							smoothStartPos	= smoothValue + (tPos.x * partFactor);
							FillArrayWithValue(prevSmoothValue, smoothValue);
						}
						
						//--- SMOOTHING ALGORITHM...
						smoothValue = smoothStartPos - (tPos.x * partFactor);
						// The clamp lets the value overshoot either end by tempSmoothValue, so the
						// spring pulls it back.
						if(smoothValue < -tempSmoothValue)
							smoothValue = -tempSmoothValue;
						else if(smoothValue > maxValue + tempSmoothValue)
							smoothValue = maxValue + tempSmoothValue;
						
						if(Input.GetMouseButtonUp(0))
						{
							// Movement under 5 px between press and release counts as a click, not
							// a swipe.
							if((tPos - mStartPos).sqrMagnitude < 5*5)
							{
								//mouse down and up at the same position but falls in defined edge areas, this means user intended to click left or right
								if(clickEdgeToSwitch)
								{
									if(leftEdgeRectForClickSwitch.Contains(tPos))
									{
										currentValue--;
										if(currentValue < 0)
											currentValue = 0;										
									}
									else if(rightEdgeRectForClickSwitch.Contains(tPos))
									{
										currentValue++;
										if(currentValue > maxValue)
											currentValue = maxValue;										
									}
								}
							}
							else if(currentValue - (smoothValue + (smoothValue - GetAvgValue(prevSmoothValue))) > smoothDragOffset 
								 || currentValue - (smoothValue + (smoothValue - GetAvgValue(prevSmoothValue))) < -smoothDragOffset)
							{
								// Projects the release by the recent motion: smoothValue 2.4 with
								// history average 2.2 gives 2.6, which rounds to 3; the value
								// changes only if the projection is more than smoothDragOffset
								// (0.2) from currentValue.
								currentValue = (int)Mathf.Round(smoothValue + (smoothValue - GetAvgValue(prevSmoothValue)));	
								// Seeds the spring with the fling speed so the motion carries on
								// after release.
								xVelocity = smoothValue - GetAvgValue(prevSmoothValue);
								
								if(currentValue > maxValue)
									currentValue = maxValue;
								else if(currentValue < 0)
									currentValue = 0;								
							}
						
							// Cleared so the next drag must start inside mouseRect again.
							mouseStartArea = 0;
						}
						
						for(int i=prevSmoothValue.Length-1; i>0; i--)
							prevSmoothValue[i] = prevSmoothValue[i-1];
						prevSmoothValue[0] = smoothValue;
					}
				}						
				
				//--- TOUCH INPUT EVALUATION...
				foreach(Touch touch in Input.touches)
				{
					// fingerStartArea tracks the first five fingers only.
					if(touch.fingerId >= fingerStartArea.Length)
						continue;
					
					pos 		= new Vector3(touch.position.x, Screen.height - touch.position.y , 0);
					tPos 		= matrix.inverse.MultiplyPoint3x4(pos);
					
					//if touch falls inside mouse area, we'll notify there's at least one touch falls in mouse area
					if(touch.phase == TouchPhase.Began && mouseRect.Contains(tPos))
						fingerStartArea[touch.fingerId] = 1;
					
					if(fingerStartArea[touch.fingerId] == 1)
					{
						touched = true;
					
						if(touch.phase == TouchPhase.Began)
						{
							smoothStartPos	= smoothValue + (tPos.x * partFactor);	
							FillArrayWithValue(prevSmoothValue, smoothValue);
						}
						
						//--- SMOOTHING ALGORITHM...
						smoothValue = smoothStartPos - (tPos.x * partFactor);
						if(smoothValue < -tempSmoothValue)
							smoothValue = -tempSmoothValue;
						else if(smoothValue > maxValue + tempSmoothValue)
							smoothValue = maxValue + tempSmoothValue;

						//--- SNAPPING ALGORITHM...
						if(touch.phase == TouchPhase.Ended)
						{
							if(currentValue - (smoothValue + (smoothValue - GetAvgValue(prevSmoothValue))) > smoothDragOffset 
							|| currentValue - (smoothValue + (smoothValue - GetAvgValue(prevSmoothValue))) < -smoothDragOffset)
							{
								currentValue = (int)Mathf.Round(smoothValue + (smoothValue - GetAvgValue(prevSmoothValue)));
								xVelocity = smoothValue - GetAvgValue(prevSmoothValue);
								if(currentValue > maxValue)
									currentValue = maxValue;
								else if(currentValue < 0)
									currentValue = 0;	
							}
						}
						
						for(int i=prevSmoothValue.Length-1; i>0; i--)
							prevSmoothValue[i] = prevSmoothValue[i-1];
						prevSmoothValue[0] = smoothValue;
					}					
					// Clears the finger slot so a later touch with the same id must start inside
					// mouseRect again.
					if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
						fingerStartArea[touch.fingerId] = 0;
				}
			}
			
			//--- SMOOTH-TOWARD-TARGET ALGORITHM (SPRING ALGORITHM) IF NO TOUCHES EXIST...
			if(!touched)
				smoothValue = Mathf.SmoothDamp(smoothValue, currentValue, ref xVelocity, tempSpeed, maxSpeed, Time.realtimeSinceStartup - realtimeStamp);
			
			// Stamped every frame, even while held, so the SmoothDamp step is one frame of real
			// time and ignores timeScale.
			realtimeStamp = Time.realtimeSinceStartup;
		}
	}
	
	void OnGUI()
	{
			if(debug)
			{
				if( GUI.Button (new Rect(mouseRect.x, mouseRect.y, mouseRect.width, mouseRect.height), string.Empty ) )
				{
				
				}
			}
	}
}
