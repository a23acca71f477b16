/*
 * Plays a button sound through this object's AudioSource; SharedInstance finds and caches the
 * manager in the scene.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour 
{
	static SoundManager _instance = null;

	public AudioClip[] aClip;
	
	public static SoundManager SharedInstance {
		get
		{
			if( _instance == null )
			{
				_instance = FindObjectOfType( typeof( SoundManager ) ) as SoundManager;
			}
			return _instance;
		}
	}
	
	public void playButtonSound(float playIndex)
	{
		// Convert.ToInt16 rounds to nearest with ties to even, so both 2.4 and 2.5 select
		// aClip[1]. Values outside 1 to 5 keep the current clip and play it again.
		switch(System.Convert.ToInt16(playIndex))
		{
		case 1:
			audio.clip = aClip[0];
			break;
		case 2:
			audio.clip = aClip[1];
			break;
		case 3:
			audio.clip = aClip[2];
			break;	
		case 4:
			audio.clip = aClip[3];	
			break;
		case 5:
			audio.clip = aClip[4];	
			break;
		}
		audio.Play();

	}

}
