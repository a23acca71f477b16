/*
 * Draws one level tile, whose index comes from the object's name, inside GUI groups shifted by the
 * object's x position. Tiles beyond ±1150 are skipped. Press and release positions are recorded,
 * and a release within 11 pixels of the press counts as a tap. Tapping an unlocked tile, while
 * LevelController's imageIndex is not 1, selects it and loads level index+1. Locked tiles are
 * disabled and overlaid with the lock texture, and the selected tile gets the glow texture.
 */
using UnityEngine;

public class SwipeGUI : MonoBehaviour 
{
	Transform mytransform;
	int index;
	float alpha;
	
	void Start () 
	{
		mytransform = transform;
		// The object name must be an integer, or int.Parse throws.
		index = int.Parse(mytransform.name);
	
	}
	
	Vector3 firstTouch;
	Vector3 secTouch;
	float diffTouch;
	bool isDirectTouch;
	int levelIndex;
	int NumOfChapter = 1;
	
	void OnGUI () 
	{
		
		GUI.depth = 1;
		
		if(mytransform.localPosition.x <= -1150 || mytransform.localPosition.x > 1150)
		return;
		
		
		if(Input.GetMouseButtonDown(0))
		{
			firstTouch = Input.mousePosition;
		}
		if(Input.GetMouseButtonUp(0))
		{
			secTouch = Input.mousePosition;
			diffTouch = Vector3.Distance(secTouch , firstTouch);
			if(diffTouch < 11)
			{
				isDirectTouch = true;
			}
			else
			{
				isDirectTouch = false;
			}
		}
		
	

		//Group for scaling texture both horizontally and vertically
		GUI.BeginGroup(ScaleController.scaledRect(0,161,1280,800)); 
		//GROUP Started
		GUI.BeginGroup(ScaleController.scaledRect(mytransform.position.x,0,1280,800));
		GUI.enabled = !IsLevelLocked();
		Rect activeRect = new Rect(150f,125f,300f,340f);
		GUI.DrawTexture(ScaleController.scaledRect(activeRect),SwipeManager.SharedInstance.levels[index]);
		if (GUI.Button(ScaleController.scaledRect(activeRect),string.Empty,GUIStyle.none) && isDirectTouch)
		{
			{
				if(LevelController.SharedInstance.imageIndex!=1)
				{
					SwipeManager.SharedInstance.selectedIndex = index;
					levelIndex = index + 1;
					LevelController.SharedInstance.loadGame(levelIndex);
				}
			}
		}
		if(IsLevelLocked())
			GUI.DrawTexture(ScaleController.scaledRect(	activeRect),SwipeManager.SharedInstance.TEX_LOCK);
		if(index == SwipeManager.SharedInstance.selectedIndex)
		{
			GUI.DrawTexture(ScaleController.scaledRect(	136,114,328,270),SwipeManager.SharedInstance.TEX_GLOW);
		}
		
		GUI.EndGroup();
		GUI.EndGroup();
		
		GUI.enabled = true;		
	
	}
	
	/// <summary>
	/// A tile is locked unless LevelsPurchased is 1 or totalUnlocked is at least index+1. For
	/// example, index 2 needs totalUnlocked to be 3 or more.
	/// </summary>
	bool IsLevelLocked()
	{
		
		if(LevelController.SharedInstance.LevelsPurchased == 1)
		return false;
		
			if(LevelController.SharedInstance.totalUnlocked < (NumOfChapter*index) + 1)
				return true;
			
		
		return false;
	}
	
}
