/*
 * Keeps a scene-wide lookup for itself and toggles the play-area buttons and timer background.
 * Enabling pause hides both and sets currentPositionX to 5000; disabling pause shows them again
 * and sets it to 0.
 */
using UnityEngine;

public class PauseController : MonoBehaviour
{

	static PauseController _instance = null;

	public static PauseController SharedInstance {
		get
		{
			if( _instance == null )
			{
				_instance = FindObjectOfType( typeof( PauseController ) ) as PauseController;
			}
			return _instance;
		}
	}

	public GameObject NewPlayareabtns;
	public GameObject timerBG;
	public int currentPositionX;
	public void IsPauseEnabled ()
	{	
		
		currentPositionX=5000;
		
		NewPlayareabtns.SetActive(false);
		timerBG.SetActive(false);
	}
	
	public void IsPauseDisbled()
	{	
		currentPositionX=0;
		
		NewPlayareabtns.SetActive(true);
		timerBG.SetActive(true);
	}

}
