/*
 * Builds the main menu. Start finds each menu GUITexture by its scene object name and sizes its
 * pixelInset to the current screen width through buttoncalculations. It then resets two static
 * game flags, queues iTween fades and slide-ins with staggered delays, and saves default
 * PlayerPrefs values for keys not yet stored. Update sends each left click to MovementControl,
 * which hit-tests the button rectangles and opens a store page or loads another scene. Clicks are
 * ignored while WebViewTest reports the more-games view as showing.
 */
using UnityEngine;
using System.Collections;

public class menu : MonoBehaviour {
	GUITexture menuBg;
	GUITexture title;
	GUITexture playBtn;
	GUITexture settingsBtn;
	GUITexture rateUsBtn;
	GUITexture BuyPro;
	GUITexture lBoard;
	GUITexture achivements;
	GUITexture parking;
	GUITexture dlogo;
	GUITexture help;
	GUITexture notSignedIn;
	public Texture2D GsignedIn;
	GUITexture moregames;
	bool mgamesclicked;
	/// <summary>
	/// Set after the first rate-us click, so later clicks while this menu stays loaded do not open
	/// the store page again.
	/// </summary>
	bool rateUsclicked;
    GUITexture vehicle_gui;
    GUITexture carText_gui;
    GUITexture threeDtext_gui;
    GUITexture moreGames_gui;
    GUITexture stick_gui;
	
	float xval;
	float xdashval;
	float ydashval;
	float zval;
	public Color selectedOverColor;
	public GUIStyle mgames;
	/// <summary>
	/// Slide-in targets in screen fractions, where 0,0 is the bottom-left corner and 1,1 the
	/// top-right. Only x and y are passed to iTween.MoveTo, so the z values here are not used by
	/// the tweens.
	/// </summary>
	Vector3 _titlePos = new Vector3(0.120f, 0.639f, 1f);
	Vector3 _achivementsPos = new Vector3(0.014f, 0.027f, 1f);
	Vector3 _lBoardsPos = new Vector3(0.270f, 0.030f, 1f);
	Vector3 _googlePos = new Vector3(0.080f,0.030f,1f);
	Vector3 _playPos = new Vector3(0.786f, 0.445f, 2f);
    Vector3 _settingsPos = new Vector3(0.69f, 0.33f, 0f);
	Vector3 _rateUsPos = new Vector3(0.010f, 0.860f, 1f);
	Vector3 _helpPos = new Vector3(0.693f, 0.060f, 1f);
	Vector3 _noadPos = new Vector3(-0.1f, 0.83f, 1f);
	Vector3 _parkPos = new Vector3(0.145875f, 0.7f, 1f);
	Vector3 _dlogPos = new Vector3(0.145875f, 0.8f, 1f);
	Vector3 _vehiclePos = new Vector3(0.150f, 0.805f, 1f);
	Vector3 _carTextPos = new Vector3(0.198f, 0.798f, 1f);
	Vector3 _threeDTextPos = new Vector3(0.78f, 0.640f, 1f);
	Vector3 _moreGamesPos = new Vector3(0.770f, 0.190f, 1f);
	Vector3 _stickPos = new Vector3(0.794f, 0.000f, 1f);
	Vector3 BuyProPos = new Vector3(0.59f, 0.54f, 1f);
	GameObject tweenObject;
	float y;
    bool nowShowBtn = false;

    void Start()
    {


        // The background inset is set straight to the full screen size in pixels, so it skips
        // buttoncalculations.
        menuBg = GameObject.Find("MenuBg").guiTexture;
        menuBg.pixelInset = new Rect(0, 0, Screen.width, Screen.height);

        title = GameObject.Find("Title").guiTexture;
        // Each element is sized from its authored inset against a 1280-wide layout. Tracing
        // buttoncalculations, ydashval = 1280 / width and zval = 1280 / height, so the new inset
        // is width * Screen.width / 1280 by height * Screen.width / 1280 and keeps its aspect
        // ratio. For example, 256x128 on a 1920-wide screen gives ydashval 5, zval 10 and an inset
        // of 384x192. The 480 argument cancels out of both results.
        buttoncalculations(title.gameObject.guiTexture.pixelInset.width, title.gameObject.guiTexture.pixelInset.height, 1280, 480);
        title.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        vehicle_gui = GameObject.Find("vehicle").guiTexture;
        buttoncalculations(vehicle_gui.gameObject.guiTexture.pixelInset.width, vehicle_gui.gameObject.guiTexture.pixelInset.height, 1280, 480);
        vehicle_gui.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        carText_gui = GameObject.Find("carText").guiTexture;
        buttoncalculations(carText_gui.gameObject.guiTexture.pixelInset.width, carText_gui.gameObject.guiTexture.pixelInset.height, 1280, 480);
        carText_gui.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        threeDtext_gui = GameObject.Find("threeDText").guiTexture;
        buttoncalculations(threeDtext_gui.gameObject.guiTexture.pixelInset.width, threeDtext_gui.gameObject.guiTexture.pixelInset.height, 1280, 480);
        threeDtext_gui.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        stick_gui = GameObject.Find("stick").guiTexture;
        buttoncalculations(stick_gui.gameObject.guiTexture.pixelInset.width, stick_gui.gameObject.guiTexture.pixelInset.height, 1280, 480);
        stick_gui.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        playBtn = GameObject.Find("PlayBtn").guiTexture;
        buttoncalculations(playBtn.gameObject.guiTexture.pixelInset.width, playBtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
        playBtn.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        settingsBtn = GameObject.Find("SettingsBtn").guiTexture;
        buttoncalculations(settingsBtn.gameObject.guiTexture.pixelInset.width, settingsBtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
        settingsBtn.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        moregames = GameObject.Find("mgames").guiTexture;
        buttoncalculations(moregames.gameObject.guiTexture.pixelInset.width, moregames.gameObject.guiTexture.pixelInset.height, 1280, 480);
        moregames.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        help = GameObject.Find("help").guiTexture;
        buttoncalculations(help.gameObject.guiTexture.pixelInset.width, help.gameObject.guiTexture.pixelInset.height, 1280, 480);
        help.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        lBoard = GameObject.Find("lBoard").guiTexture;
        buttoncalculations(lBoard.gameObject.guiTexture.pixelInset.width, lBoard.gameObject.guiTexture.pixelInset.height, 1280, 480);
        lBoard.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        achivements = GameObject.Find("Achivements").guiTexture;
        buttoncalculations(achivements.gameObject.guiTexture.pixelInset.width, achivements.gameObject.guiTexture.pixelInset.height, 1280, 480);
        achivements.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        rateUsBtn = GameObject.Find("rateUs").guiTexture;
        buttoncalculations(rateUsBtn.gameObject.guiTexture.pixelInset.width, rateUsBtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
        rateUsBtn.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        BuyPro = GameObject.Find("BuyPro").guiTexture;
        buttoncalculations(BuyPro.gameObject.guiTexture.pixelInset.width, BuyPro.gameObject.guiTexture.pixelInset.height, 1280, 480);
        BuyPro.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        // Resets static flags held by other classes so state left by an earlier drive does not
        // carry into the menu.
        JControlledCar.started = false;
        Levelcomplete.cameFromLevelCompeter = false;

        ///iTween
        //fade
        iTween.FadeTo(menuBg.gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.easeOutQuint));
        iTween.FadeTo(title.gameObject, iTween.Hash("alpha", 1, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.easeOutQuint));

        //zoomIn
        iTween.ScaleTo(title.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.easeOutQuint));

        //moveTo
        iTween.MoveTo(title.gameObject, iTween.Hash("x", _titlePos.x, "y", _titlePos.y, "time", 0.5, "delay", 0.5, "easetype", iTween.EaseType.easeOutQuint));
        // The delays step from 0.8 up to 3.1 seconds, so elements slide into place one after
        // another. Play and the other buttons arrive only after about two seconds.
        iTween.MoveTo(vehicle_gui.gameObject, iTween.Hash("x", _vehiclePos.x, "y", _vehiclePos.y, "time", 0.5, "delay", 0.8, "easetype", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(threeDtext_gui.gameObject, iTween.Hash("x", _threeDTextPos.x, "y", _threeDTextPos.y, "time", 0.6, "delay", 1.1, "easetype", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(stick_gui.gameObject, iTween.Hash("x", _stickPos.x, "y", _stickPos.y, "time", 0.4, "delay", 1.8, "easetype", iTween.EaseType.easeOutQuint));

        iTween.MoveTo(playBtn.gameObject, iTween.Hash("x", _playPos.x, "y", _playPos.y, "time", 0.3, "delay", 2.0, "easetype", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(settingsBtn.gameObject, iTween.Hash("x", _settingsPos.x, "y", _settingsPos.y, "time", 0.3, "delay", 2.1, "easetype", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(moregames.gameObject, iTween.Hash("x", _moreGamesPos.x, "y", _moreGamesPos.y, "time", 0.3, "delay", 2.2, "easetype", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(help.gameObject, iTween.Hash("x", _helpPos.x, "y", _helpPos.y, "time", 0.3, "delay", 2.3, "easetype", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(lBoard.gameObject, iTween.Hash("x", _lBoardsPos.x, "y", _lBoardsPos.y, "time", 0.4, "delay", 2.5, "easetype", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(achivements.gameObject, iTween.Hash("x", _achivementsPos.x, "y", _achivementsPos.y, "time", 0.4, "delay", 2.9, "easetype", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(rateUsBtn.gameObject, iTween.Hash("x", _rateUsPos.x, "y", _rateUsPos.y, "time", 0.3, "delay", 3.1, "easetype", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(BuyPro.gameObject, iTween.Hash("x", BuyProPos.x, "y", BuyProPos.y, "time", 0.3, "delay", 3.1, "easetype", iTween.EaseType.easeOutQuint));

        // Each default is written only when its key is absent, so saved unlocks, level count and
        // score survive later visits to the menu. A fresh install starts with trucks 2 to 5
        // locked, one level unlocked and a score of zero.
        if (!PlayerPrefs.HasKey(GameEnums.Truck2unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck2unlocked, "false");
        }

        if (!PlayerPrefs.HasKey(GameEnums.Truck3unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck3unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck4unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck4unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck5unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck5unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(gameConfigs.NoAdsDone))
        {
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "false");
        }

        if (!PlayerPrefs.HasKey(GameEnums.TotalUnlockedLevs))
        {
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 1);
        }

        if (!PlayerPrefs.HasKey(GameEnums.Score))
        {
            PlayerPrefs.SetInt(GameEnums.Score, 0);
        }
        if (!PlayerPrefs.HasKey(GameEnums.gplusclicked))
        {
            PlayerPrefs.SetString(GameEnums.gplusclicked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck2unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck2unlocked, "false");
        }

        if (!PlayerPrefs.HasKey(GameEnums.Truck3unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck3unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck4unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck4unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck5unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck5unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(gameConfigs.NoAdsDone))
        {
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "false");
        }

        if (!PlayerPrefs.HasKey(GameEnums.TotalUnlockedLevs))
        {
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 1);
        }

        if (!PlayerPrefs.HasKey(GameEnums.Score))
        {
            PlayerPrefs.SetInt(GameEnums.Score, 0);
        }
        if (!PlayerPrefs.HasKey(GameEnums.gplusclicked))
        {
            PlayerPrefs.SetString(GameEnums.gplusclicked, "false");
        }
	}
	/// <summary>
	/// Stores the button's aspect ratio (width over height) for zfun.
	/// </summary>
	void xfun(float buttonwidth,float buttonheight)
	{
		xval = (buttonwidth / buttonheight);
	}
	/// <summary>
	/// Scales the button width from the pageres layout down to the minscreen size. For example, 256
	/// * 480 / 1280 = 96.
	/// </summary>
	void xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		xdashval = ((buttonwidth * minscreen) / pageres);
	}
	/// <summary>
	/// Divides minscreen by the scaled width; with pageres 1280 this always reduces to 1280 /
	/// buttonwidth.
	/// </summary>
	void ydashfun(float minscreen,float xdashval)
	{
		ydashval = minscreen / xdashval;
	}
	/// <summary>
	/// Multiplies aspect ratio by ydashval; this reduces to pageres / buttonheight.
	/// </summary>
	void zfun()
	{
		zval = xval * ydashval;
	}
	/// <summary>
	/// Fills xval, xdashval, ydashval and zval in this order, because each later step reads fields
	/// set by the earlier ones. Callers then read ydashval and zval straight after the call, before
	/// the next button overwrites them.
	/// </summary>
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen){
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();	
	}
	// Update is called once per frame
	void Update () {
        // GetMouseButtonDown is true only on the frame the press starts, so one click runs
        // MovementControl once. By default Unity also reports touches as mouse button 0.
        if (Input.GetMouseButtonDown(0))
        {
			if(!WebViewTest.ismoreGamesShowing)
				MovementControl(Input.mousePosition);
        }
		// Records the settings button's current height each frame; this value changes while its
		// slide-in tween runs.
		y = settingsBtn.gameObject.transform.position.y;
	}
		
	void MovementControl(Vector2 position)
    {
        // Each test is a separate if, not an else-if, so a click inside two overlapping rectangles
        // triggers both actions.
        if (moregames.GetScreenRect().Contains(position))
        {
            gameConfigs.moreGames();
        }
        if (playBtn.GetScreenRect().Contains(position))
        {
            // Passes the target scene to Loading through a static field, then switches to the
            // Loading scene.
            Loading.levelName = "TruckSelection";
            Application.LoadLevel("Loading");
        }
        if (settingsBtn.GetScreenRect().Contains(position))
        {
            // Settings opens the settingsnew scene, and the help button opens the Store scene.
            Application.LoadLevel("settingsnew");
        }
        if (help.GetScreenRect().Contains(position))
        {
            Application.LoadLevel("Store");
        }
        // Opens the rating page at most once per menu load because of the rateUsclicked guard.
        if (rateUsBtn.GetScreenRect().Contains(position) && !rateUsclicked)
        {
            Application.OpenURL("market://details?id=com.calvivia.transporter3d");
			rateUsclicked = true;
        }
        if (lBoard.GetScreenRect().Contains(position))
        {
        }
		// Unlike rate-us, this has no guard, so each click opens the store page again.
		if(BuyPro.GetScreenRect().Contains(position))
			{
			Application.OpenURL("market://details?id=com.calvivia.transporter3dpro");
				print("this is Buy pro button");
			}
				
    }
	void OnGUI()
	{
		// nowShowBtn starts false and becomes true once a showBtn coroutine finishes.
		StartCoroutine (showBtn());
		if(nowShowBtn)
		{
       	}
   }
	/// <summary>
	/// Waits 1.5 seconds of scaled game time, then raises nowShowBtn.
	/// </summary>
	IEnumerator showBtn()
	{
		yield  return new WaitForSeconds(1.5f);
		nowShowBtn  = true;
}
}
