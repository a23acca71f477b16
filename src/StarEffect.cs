/*
 * Plays a one-shot sprite-sheet animation in OnGUI. The whole sheet is drawn inside a clipping
 * group the size of one cell and shifted so that only the current cell shows. Start calls
 * resetValue to play a sound and start the clock, then scales the sheet so that one cell fills
 * DisplayCordSprite. Update advances the clock, and SpritePlay picks the cell and hides the object
 * after the last one.
 */
using UnityEngine;

public class StarEffect : MonoBehaviour {
	
	public int rowCount = 1;                //行数
    public int colCount = 1;                //列数
	public Texture2D StarSheet;				//1枚の画像
    public Rect DisplayCordSprite = new Rect(0, 0, 100, 100);    //表示する座標とサイズ
    public int framePerSeconds = 10;        //1秒間で回すコマ数
 	public Vector2 EffectPosition;
    Vector2 size = new Vector2();           //1マスのサイズ
    Vector2 offset = new Vector2();         //開始位置からのオフセット

    int totalcell;                  //全コマ数
    float width;
    float height;
	float waitTime;
	int index;
	bool PlayAnimation;
    Vector2 scaleFactor = new Vector2();    //表示座標のスケーリング
		void Start () 
	{
		resetValue();
	    totalcell = rowCount * colCount;
	
	    // Example: a 512x256 sheet with 4 columns and 2 rows gives 128x128 cells. A 100x100
	    // display gives a scale of 0.78125, so the sheet is drawn at 400x200 and each cell at
	    // 100x100.
	    width = StarSheet.width;
	    height = StarSheet.height;
	
	    //size = new Vector2(フレームの横サイズ（画像の横サイズ/横コマ数）,
	    //                  フレームの縦サイズ（画像の縦サイズ/縦コマ数）);
	    size = new Vector2(width / colCount, height / rowCount);
	
	    //画像をどれぐらい拡大するか
	    scaleFactor = new Vector2(DisplayCordSprite.width / size.x,
	                              DisplayCordSprite.height / size.y);
	
	    //座標を拡大する
	    width = width * scaleFactor.x;
	    height = height * scaleFactor.y;
	    size.x = size.x * scaleFactor.x;
	    size.y = size.y * scaleFactor.y;
	    
    }

	void Update()
	{
		if(PlayAnimation)
		{
			// waitTime grows by 0.01 per frame rather than by real time, so with framePerSeconds
			// at 10 the cell changes every 10 frames.
			waitTime+=0.01f;
			SpritePlay();
		}
	}	
	
	void SpritePlay()
	{
		
		// Once index reaches the last cell, the next call hides the object; with 8 cells that
		// happens after waitTime 0.7, about 70 frames.
		if(index<totalcell-1)
		{
			index = (int)(waitTime * framePerSeconds) % (rowCount * colCount);
		    index %= totalcell;
		    // Negative offsets slide the sheet left and up; for example, cell 5 of a 4-column
		    // sheet is column 1, row 1.
		    offset.x = (index % colCount) * -size.x;
		    offset.y = (index / colCount) * -size.y;
			
		}
		else
		{
			gameObject.SetActive( false ); 
		}
	}
	
    //-------------------------------------------------
    //描画
    void OnGUI()
    {
		ScaleController.setGUIScale();
        GUI.depth = -1;
        GUI.BeginGroup(DisplayCordSprite);
		GUI.DrawTexture(new Rect(    offset.x, offset.y, width, height),
                         StarSheet);
        GUI.EndGroup();

    }
	
	/// <summary>
	/// Start runs once per component, so a reused effect must call resetValue to restart.
	/// resetValue also moves the display rect to EffectPosition and plays SoundManager's second
	/// clip.
	/// </summary>
	public void resetValue()
	{
		SoundManager.SharedInstance.audio.clip = SoundManager.SharedInstance.aClip[1];
		SoundManager.SharedInstance.audio.Play();
		DisplayCordSprite=new Rect(EffectPosition.x, EffectPosition.y, DisplayCordSprite.width, DisplayCordSprite.height);
		waitTime = 0;
		index = 0;
		PlayAnimation=true;
	}
	
	}
