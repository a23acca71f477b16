/*
 * Turns touches, mouse presses and arrow keys into two static per-frame flags, accelG and
 * deAccelG. It also swaps the drive and brake textures to show which on-screen button is held.
 * Start places and scales the buttons and hides the NewPlayareabtns object. Presses count only
 * while that object is active and no try-again screen is showing.
 */
using UnityEngine;

public class multitouch : MonoBehaviour
{
	public GameObject RearDisplay;
	public static bool accelG;
	public static bool deAccelG;
	public static bool gearG;
	public GUITexture Gbrake;
	public GUITexture GDrivee;
	public Texture2D[] TexBrakeDrive;
	GameObject gearsetup;
	public bool DriveBackwards;
	public bool Drive;
	int BTouchCount;
	
	bool Released;

	public static GameObject controls;
	void MovementControl(Vector2 position)
    	{
			if(controls.activeInHierarchy){
			if (GDrivee.GetScreenRect().Contains(position) && !JControlledCar.isTryagainShowing) 
			{
				accelG = true;
			}
			if (Gbrake.GetScreenRect().Contains(position) &&!JControlledCar.isTryagainShowing)
			{
				deAccelG = true;
			}
			}
    	}
	public static bool isSteeringControl;
    	// Use this for initialization
    	void Start()
    	{
			if(gameConfigs.mee)
			{
				gameConfigs.mee.runActions(gameConfigs.INGAME_page);
			}
			gearG = false;
			isSteeringControl = true;
			
			// isSteeringControl is set true just above, so the brake is placed at 0.680 of the
			// screen width.
			if(isSteeringControl){
			Gbrake.gameObject.transform.position = new Vector3(0.680f,Gbrake.gameObject.transform.position.y,Gbrake.gameObject.transform.position.z);
			}
			else{
			Gbrake.gameObject.transform.position = new Vector3(0.120f,Gbrake.gameObject.transform.position.y,Gbrake.gameObject.transform.position.z);
			}
       	 		GDrivee.pixelInset = ScaleController.scaledRect (0, 0, GDrivee.gameObject.guiTexture.pixelInset.width, GDrivee.gameObject.guiTexture.pixelInset.height);
				Gbrake.pixelInset = ScaleController.scaledRect (0, 0, Gbrake.gameObject.guiTexture.pixelInset.width, Gbrake.gameObject.guiTexture.pixelInset.height);
			transform.GetComponent<AudioSource>().audio.Play();
			controls = GameObject.Find("NewPlayareabtns");
			controls.SetActive(false);
    	}
    	// Update is called once per frame
    	void Update()
    	{
    	 		// Both flags are cleared at the start of every frame, so each is true only during
    	 		// frames where a touch, mouse press or key holds it.
    	 		accelG = false;
				deAccelG = false;
				// Handle native touch events
		        Input.multiTouchEnabled = true;
        		for (int i = 0; i < Input.touchCount; i++)
				{
					MovementControl(Input.touches[i].position);
				}
			if(Input.GetMouseButton(0) && !WebViewTest.ismoreGamesShowing)
			{
						MovementControl(Input.mousePosition);
			}
				// Textures are chosen before the arrow keys are read, so a key press alone does
				// not change them. TexBrakeDrive needs at least four entries: pressed drive, idle
				// drive, pressed brake and idle brake.
				GDrivee.texture = accelG?TexBrakeDrive[0]:TexBrakeDrive[1];
				Gbrake.texture =  deAccelG?TexBrakeDrive[2]:TexBrakeDrive[3];

			if(Input.GetKey(KeyCode.UpArrow))
				accelG = true;
		
			if(Input.GetKey(KeyCode.DownArrow)){
				deAccelG = true;}
			
			{
				// RearDisplay is shown only while camview is 2 and swipegear is set, and it is
				// hidden otherwise.
				if(JControlledCar.camview == 2 && changetexture.swipegear){
					if(!RearDisplay.activeInHierarchy){
					RearDisplay.SetActive(true);
					}
				}else{
				if(RearDisplay.activeInHierarchy){
					RearDisplay.SetActive(false);
				}
				}
			}
 	}
}
