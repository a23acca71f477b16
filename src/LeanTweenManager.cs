/*
 * Slides one rect between a hidden y offset of -640 and the origin with LeanTween, and the
 * completion callbacks record which end it last reached, so each new tween starts from that end.
 */
using UnityEngine;

public class LeanTweenManager : MonoBehaviour {
	
	[HideInInspector]
	public LTRect[] btnRect;
	
	int imageIndex;
	
	private static LeanTweenManager _instance  = null;
	public static LeanTweenManager SharedInstance
	{
		get
		{
			if(_instance == null) //if already not assigned
				_instance = FindObjectOfType(typeof(LeanTweenManager)) as LeanTweenManager; //assign the instance of object
			return _instance;
		}
		set{
			_instance = value;
		}
	}
	
	
	/// <summary>
	/// Builds a new rect on every call: it starts at 0 only when the last finished tween was the
	/// show tween, and at -640 otherwise.
	/// </summary>
	void SetToInitialState()
	{
		btnRect 		= 	new LTRect[1];
		if(imageIndex		!= 1)
			btnRect[0] 		= 	new LTRect(0 ,-640 , 0,0);
		else
			btnRect[0] 		= 	new LTRect(0 ,0 , 0 , 0);
	}
	
	public void setCurrentTween(string currentTween)
	{
		SetToInitialState();
		switch (currentTween)
		{
			case "ShowSettingScreen":
				LeanTween.move( btnRect[0] ,new Vector2(0,0), 0.5f).setEase(LeanTweenType.easeInOutQuad).setDelay(0f).setOnComplete( ShowCompleted );
			break;
			case "HideSettingScreen":
				LeanTween.move( btnRect[0] ,new Vector2(0,-640), 0.5f).setEase(LeanTweenType.easeInOutQuad).setDelay(0f).setOnComplete( HideCompleted );
			break;
		}		
	}
	
	void HideCompleted()
	{
		imageIndex	=	0;
	}
	
	void ShowCompleted()
	{
		imageIndex	=	1;
	}
	
}
