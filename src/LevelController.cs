/*
 * Runs the menu screen that holds a settings button, a more-games button and a settings panel.
 * Start reads the unlocked and purchased level counts from PlayerPrefs, sizes the two buttons
 * through guiControl's shared static values, and tweens the title and buttons into view. A mouse
 * release in Update goes to MovementControl, which passes the hit button to SetToActiveButton.
 * That method stores the button's index and runs a press pulse whose completion calls
 * RequestToLoadLevel. imageIndex records whether the settings panel is open, and OnGUI draws the
 * panel every frame at a position taken from LeanTweenManager, whose show and hide tweens move it.
 */
using UnityEngine;

public class LevelController : MonoBehaviour
{

	static LevelController _instance = null;
	public int totalUnlocked;
	public int LevelsPurchased;
	private string levelName;
	public Texture2D TEX_FADE;
	public Texture2D TEX_SETTING;
	public Texture2D TEX_SETTING_TITLE;
	public Texture2D TEX_ON;
	public Texture2D TEX_OFF;
	public GUIStyle BTN_CLOSE;
	public int imageIndex=-1;
	public static bool isPause;
	/// <summary>
	/// Returns the cached instance and searches the scene with FindObjectOfType only while none is
	/// cached; it stays null if the scene has no LevelController.
	/// </summary>
	public static LevelController SharedInstance {
		get
		{
			if( _instance == null )
			{
				_instance = FindObjectOfType( typeof( LevelController ) ) as LevelController;
			}
			return _instance;
		}
	}

	private GUITexture settingsBtn, moregames;
	private GUITexture selectlevelTitle;
	
	private int currentIndex;
	private string loadLevelName;
	
	void Awake()
	{
		LeanTweenManager.SharedInstance.setCurrentTween ("HideSettingScreen");
	}
	// Use this for initialization
	void Start ()
	{
		transform.GetComponent<AudioSource>().audio.Play();
		totalUnlocked = PlayerPrefs.GetInt(gameEnum.LevelsUnlocked);
		LevelsPurchased = PlayerPrefs.GetInt(gameEnum.LevelsPurchased);
		
		settingsBtn = GameObject.Find("settingsBtn").guiTexture;
		// Each buttoncalculations call overwrites guiControl's static results, so a button's
		// pixelInset must be set right after its own call and before the next button's call. The
		// resulting size is the design inset scaled by Screen.width/1280.
		guiControl.buttoncalculations(settingsBtn.gameObject.guiTexture.pixelInset.width,settingsBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		settingsBtn.pixelInset = new Rect(0, 0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		moregames = GameObject.Find("moregames").guiTexture;
		guiControl.buttoncalculations(moregames.gameObject.guiTexture.pixelInset.width,moregames.gameObject.guiTexture.pixelInset.height,1280,480);
		moregames.pixelInset = new Rect(0, 0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		selectlevelTitle = GameObject.Find("selectlevelTitle").guiTexture;
		selectlevelTitle.pixelInset =ScaleController.scaledRect(0, 0, selectlevelTitle.gameObject.guiTexture.pixelInset.width, selectlevelTitle.gameObject.guiTexture.pixelInset.height);
		
		// A GUITexture's transform scale adds to its pixelInset, so tweening the scale to 0 leaves
		// the size set by the pixelInset alone.
		iTween.FadeTo(selectlevelTitle.gameObject,iTween.Hash("alpha", 1, "time", 0.3f,"delay",0.2,"easetype","easeOutQuint"));
		iTween.ScaleTo(selectlevelTitle.gameObject,iTween.Hash("x", 0, "y",0,"time", 0.2f,"delay",0.2,"volume",2,"easetype","easeOutQuint"));
		
		iTween.MoveTo(settingsBtn.gameObject,iTween.Hash("x", 0.01f, "time", 0.5f, "delay", 0.8f, "volume", 1, "easetype", "easeOutElastic"));
		iTween.MoveTo(moregames.gameObject,iTween.Hash("x", 0.79f, "time", 0.5f, "delay", 0.8f, "volume", 1, "easetype", "easeOutElastic"));
		
	}	
	/// <summary>
	/// Example: loadGame(3) sets JControlledCar.currentlevel to 3 and passes the name "level3" to
	/// Loading before switching to the Loading scene.
	/// </summary>
	public void loadGame(int levelNumber)
	{
		JControlledCar.currentlevel = levelNumber;
		
		levelName = "level"+levelNumber;
		Loading.levelName = levelName;
		
		Application.LoadLevel("Loading");
		
	}
	void Update()
	{
		if(Input.GetMouseButtonUp(0) && !WebViewTest.ismoreGamesShowing)
			MovementControl(Input.mousePosition);
	}
	void OnGUI()
	{
		GUI.depth=-1;
		
		// imageIndex 1 marks the settings panel as open; the fade texture then covers the 1280x800
		// design area.
		if(imageIndex == 1)
		{
			GUI.DrawTexture(ScaleController.scaledRect(0,0,1280,800),TEX_FADE);
		}
		
		// The panel is always drawn. Its group origin follows btnRect[0], which the show and hide
		// tweens move, so the panel appears or leaves by changing position.
		GUI.BeginGroup(ScaleController.scaledRect(LeanTweenManager.SharedInstance.btnRect[0].rect.x,LeanTweenManager.SharedInstance.btnRect[0].rect.y,960,640));
		GUI.DrawTexture(ScaleController.scaledRect(500,20,290,185),TEX_SETTING_TITLE);
		GUI.DrawTexture(ScaleController.scaledRect(417,196,434,341),TEX_SETTING);
		
		// The toggle is invisible because it uses GUIStyle.none, and its state is shown by the
		// texture drawn below. The static isPause mutes or restores all audio on every GUI call.
		isPause = GUI.Toggle (ScaleController.scaledRect(530,545,210,85),  isPause, string.Empty, GUIStyle.none);
		if (isPause)
			AudioListener.volume = 0;
		else
			AudioListener.volume = 1;
		
		GUI.DrawTexture(ScaleController.scaledRect(500,545,256,83),isPause ? TEX_ON : TEX_OFF);
		
		if( GUI.Button(ScaleController.scaledRect(800,167,50,50),string.Empty,BTN_CLOSE ) )
		{
			imageIndex = -1;
			LeanTweenManager.SharedInstance.setCurrentTween ("HideSettingScreen");
		}
		GUI.EndGroup();
	}
	void MovementControl(Vector2 position)
	{
		// Clicks on the buttons are ignored while the settings panel is open.
		if(imageIndex != 1)
		{
			if(settingsBtn.GetScreenRect().Contains(position))
			{
				SetToActiveButton(settingsBtn.gameObject,string.Empty,0);
			}
			if(moregames.GetScreenRect().Contains(position))
			{
				GameConfigs2015.moreGames();
				SetToActiveButton(moregames.gameObject,string.Empty,1);
			}
		}
	}
	
	void SetToActiveButton(GameObject gObject,string loadLevel,int cIndex)
	{
		loadLevelName = loadLevel;
		currentIndex = cIndex;
		
		iTween.ScaleTo(gObject.gameObject,iTween.Hash("x", -0.02f, "y",-0.02f,"time", 0.1f,"delay",0.1,"easetype","easeInOutQuart"));
		// The press pulse shrinks the button by 0.02 of the screen and then restores it. When the
		// second tween ends, iTween calls RequestToLoadLevel on this object, which reads the
		// currentIndex stored above.
		iTween.ScaleTo(gObject.gameObject,iTween.Hash("x", 0, "y",0,"time", 0.1f,"delay",0.2,"easetype","easeInOutQuart","onComplete","RequestToLoadLevel","onCompleteTarget",gameObject));
	}
	
	void RequestToLoadLevel()
	{
		// Index 0 opens the settings panel and index 1 calls the more-games hook; other values do
		// nothing.
		switch(currentIndex)
		{
		case 0:
			imageIndex = 1;
			LeanTweenManager.SharedInstance.setCurrentTween ("ShowSettingScreen");
			break;
		case 1:
			gameConfigs.moreGames();
			break;
		}
	}
	
	
}
