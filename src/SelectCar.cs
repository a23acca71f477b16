/*
 * Runs a selection screen. On first run it seeds PlayerPrefs, sizes the back and store GUITextures
 * from their pixel sizes, and animates the title and buttons in with iTween. A left click raycasts
 * for objects named "nxt", "prev" and "moregames", which step the static clickCount, move Bikes or
 * open more games. The same click is then tested against the back and store textures. A hit on
 * either one stores a level name, plays a shrink-and-restore tween, and loads that level when the
 * second tween completes. OnGUI draws separate next and prev buttons that also change clickCount.
 */
using UnityEngine;

public class SelectCar : MonoBehaviour {
	
	private GUITexture 	Btn_Back;	
	private GUITexture 	Title_Upgrade;	
	private GUITexture 	Store;	
	private float  xval, xdashval ,ydashval,zval;
	public GameObject Bikes;
	/// <summary>
	/// Because the field is static, every instance shares this count and it is not reset when the
	/// component is created again.
	/// </summary>
	public static int clickCount = 0;
	public string selectedCar;
	int currentIndex;
	string loadLevelName;	
	
	Vector3 _BackPos = new Vector3(0.01f,0.01f,1.0f);
	Vector3 startBtnpos = new Vector3 (0.78f,0.06f,1.0f);
	Vector3 _StorePos = new Vector3(0.79f,0.01f,1.0f);
    public GUIStyle prev, next;
    int increase = 30;
	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray();
	int totalBikes   =5 ;
	 float[] num = new float[4];
	int[] numbers = {1000,2000,3000,4000,5000,6000,7000,8000,9000,10000,12000,15000,20000};
	void Awake()
	{
	}
	void Start() {
		// GetInt returns 0 for a missing key, so this block runs only until the flag is written as
		// -1.
		if(PlayerPrefs.GetInt("SetPlayerPref") == 0)
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
			PlayerPrefs.SetInt(gameEnum.LevelsPurchased,-1);
			PlayerPrefs.SetInt("SetPlayerPref",-1);
		}		
						
		JControlledCar.started = false;
		Levelcomplete.cameFromLevelCompeter			=	false;	
		Title_Upgrade									=	GameObject.Find("Title_Upgrade").guiTexture;
		Title_Upgrade.pixelInset						=	ScaleController.scaledRect(0f, 0f, Title_Upgrade.gameObject.guiTexture.pixelInset.width,Title_Upgrade.gameObject.guiTexture.pixelInset.height);
		
		Loading.levelName								= 	"TruckSelection";
		Btn_Back 										= 	GameObject.Find("Btn_Back").guiTexture;
		// Fills ydashval and zval, which the next line reads. For a 128x64 texture: xval=2,
		// xdashval=128*480/1280=48, ydashval=480/48=10 and zval=20. At a screen width of 1280 the
		// inset becomes 128x64.
		buttoncalculations(Btn_Back.gameObject.guiTexture.pixelInset.width, Btn_Back.gameObject.guiTexture.pixelInset.height,1280f, 480f);
		Btn_Back.pixelInset     						=   new Rect (0 ,0  ,Screen.width / ydashval ,Screen.width /  zval );
		
		Store 										    = 	GameObject.Find("Store").guiTexture;
		// Overwrites the same shared fields, so it must run right before the Store inset that
		// reads them.
		buttoncalculations(Store.gameObject.guiTexture.pixelInset.width, Store.gameObject.guiTexture.pixelInset.height,1280f, 480f);		
		Store.pixelInset     						    =   new Rect (0 ,0  ,Screen.width / ydashval ,Screen.width /  zval );
		
		//Animation STARTED
		
		iTween.MoveTo(Store.gameObject, 	iTween.Hash("x", _StorePos.x, "y", _StorePos.y,"time", 0.7, "delay", 0.7,"volume", 1.0, "easetype", "easeOutElastic"));
		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x", _BackPos.x, "time",0.7, "delay",0.7,"volume", 1.0, "easetype", "easeOutElastic"));
		iTween.FadeTo(Title_Upgrade.gameObject,   iTween.Hash("alpha",1 ,"time",0.3 ,"delay" ,0.2 ,"easetype", "easeOutQuint"));		
		iTween.ScaleTo(Title_Upgrade.gameObject,  iTween.Hash("x",0,"y",0,"time",0.2 ,"delay" ,0.2 ,"volume", 2.0, "easetype", "easeOutQuint" ));
		
		//Animation COMPLETED
	}
	
	void Update()
	{	
		
		if(Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit))
			{	
				// Caps forward steps at totalBikes - 1 (4). If Bikes is still at x 0, the count
				// becomes 1 instead of growing. This branch does not move Bikes.
				if(hit.transform.name == "nxt" && clickCount < totalBikes - 1){
					clickCount++;
					if(Bikes.transform.position.x == 0){

						clickCount = 1;

					}
				}
				if(hit.transform.name == "prev"){
					// Acts only when Bikes has left x 0. If the count drops to 0, Bikes tweens to
					// 0*30 = 0. Otherwise, for example from 3 down to 2, it moves 30 units right
					// of its current x.
					if(Bikes.transform.position.x != 0) {
						clickCount --;
						if(clickCount < 1)
						iTween.MoveTo(Bikes, iTween.Hash("x", clickCount * increase, "time", 0.1 ));
						else
						iTween.MoveTo(Bikes, iTween.Hash("x", Bikes.transform.position.x + increase, "time", 0.1 ));	
					}
				}

				if(hit.collider.gameObject.name == "moregames"){

					Debug.Log ("on moregames");

					GameConfigs2015.moreGames();

				}
			}
		}


		// Tests the same click a second time for the back and store buttons, and skips it while
		// the more-games view is showing.
		if(Input.GetMouseButtonDown(0)){
			
			//It cannot move the bike when more games are opened
			if(WebViewTest.ismoreGamesShowing){
				//Do nothing
			}else{
				MovementControl(Input.mousePosition);
			
			}
			
			
		}
	}

	void MovementControl(Vector2 position)
	{		
		if(Btn_Back.GetScreenRect().Contains(position))
		{
			SetToActiveButton(Btn_Back.gameObject,"menu",0);
		}
		if(Store.GetScreenRect().Contains(position))
		{
			SetToActiveButton(Store.gameObject,"Store",0);
		}
	}
	
	/// <summary>
	/// The first ScaleTo moves the scale toward -0.02 after 0.1 s. The second returns it to 0 after
	/// 0.2 s and then calls RequestToLoadLevel by name on this object, which reads the fields set
	/// here.
	/// </summary>
	void SetToActiveButton(GameObject gObject , string loadLevel, int cIndex)
	{
		loadLevelName	=	loadLevel;
		currentIndex	=	cIndex;
		iTween.ScaleTo(gObject.gameObject,  iTween.Hash("x",-0.02 ,"y",-0.02  ,"time",0.1 ,"delay" ,0.1  ,"easetype", "easeInOutQuart"  ));
		iTween.ScaleTo(gObject.gameObject,  iTween.Hash("x",0,"y",0,"time",0.1 ,"delay" ,0.2 ,"easetype", "easeInOutQuart", "onComplete", "RequestToLoadLevel", "onCompleteTarget", gameObject ));
	}
	
	void RequestToLoadLevel()
	{
		// Index 0 loads loadLevelName. Index 1 does nothing.
		switch(currentIndex)
		{
		case 0:{Application.LoadLevel(loadLevelName);break;}
		case 1:{break;}
		}
	}
		
	//Calculation Methods Started///////
	void  xfun (float buttonwidth ,float buttonheight) 
	{
		xval = buttonwidth/ buttonheight;
	}  
	void  xdashfun (float buttonwidth ,float pageres ,float minscreen) 
	{  
		xdashval = buttonwidth * minscreen /pageres;
	} 
	void    ydashfun(float minscreen , float xdashval)
	{
		ydashval= minscreen / xdashval;
	}
	void     zfun()
	{
		zval =  xval * ydashval ;
	}
	/// <summary>
	/// The order matters: ydashfun needs xdashval, and zfun needs both xval and ydashval.
	/// </summary>
	void buttoncalculations (float  buttonwidth ,float buttonheight ,float pageres , float minscreen)
	{
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth , pageres , minscreen);
		ydashfun(minscreen , xdashval);
		zfun();
		
	}
	//Calculation Methods Completed/////////
	  void OnGUI () {
        // Drawn only while clickCount is below 4. A press increments the count, resets it to 1 if
        // Bikes is at x 0, and plays a sound.
        if (clickCount < totalBikes - 1 && GUI.Button(new Rect( Screen.width / 1.15f , Screen.height / 2.3f,   Screen.width  / 16 ,Screen.width / 16), string.Empty, next))
        {
            clickCount++;
			if(Bikes.transform.position.x == 0){
				
				clickCount = 1;
				
			}
			
			SoundManager.SharedInstance.playButtonSound(3.0f);
			
        }
		
		// Drawn while clickCount is above 0. The count drops only when Bikes is off x 0, but the
		// sound plays either way.
		if(clickCount > 0 &&  GUI.Button(new Rect( Screen.width / 24.2f , Screen.height / 2.3f,   Screen.width  / 16 ,Screen.width / 16), "\t", prev))
		{
		
			if(Bikes.transform.position.x != 0) 
            clickCount --;
			
			SoundManager.SharedInstance.playButtonSound(3.0f);
		}
    }

}
