/*
 * Stretches a loading screen's background to the full screen, choosing the objects by
 * loadingScene. Value 0 uses background; value 1 uses BlackBG and also sizes MTS_LOGO at the
 * corner with guiControl's scaling; other values change nothing.
 */
using UnityEngine;

public class loadingAdjust : MonoBehaviour {
	public int loadingScene;
		// Use this for initialization
		private GUITexture background,MTS_LOGO,LOGO_NAME,TEX_SLOGAN;
		void Start () 
		{
				switch (loadingScene){
						case 0:
								// GameObject.Find only finds active objects, so these names must
								// be active in the scene.
								background=GameObject.Find("background").guiTexture;
								background.pixelInset=new Rect(0, 0, Screen.width, Screen.height);
								break;
				case 1:
								background=GameObject.Find("BlackBG").guiTexture;
								background.pixelInset=new Rect(0, 0, Screen.width, Screen.height);
				        		MTS_LOGO=GameObject.Find("MTS_LOGO").guiTexture;
								guiControl.buttoncalculations(MTS_LOGO.gameObject.guiTexture.pixelInset.width,MTS_LOGO.gameObject.guiTexture.pixelInset.height,1280,480);
				MTS_LOGO.pixelInset=new Rect(0,0 ,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
								
								
								break;
						}
						
				}
	
}
