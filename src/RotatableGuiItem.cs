/*
 * Draws a texture in OnGUI rotated about its own center, using the transform's local X and Y as
 * GUI pixel coordinates.
 */
using UnityEngine;

[ AddComponentMenu( "Rotatable GuiTexture" ) ]
public class RotatableGuiItem : MonoBehaviour
{
public Texture2D texture;
public float angle;
public Vector2 size = new Vector2( 128f, 128f );
Vector2 pos = new Vector2( 0f, 0f );
Rect rect;
Vector2 pivot;
public float speed;
void Start()
{	
	UpdateSettings();
}

void UpdateSettings()
{
	pos = new Vector2( this.transform.localPosition.x, this.transform.localPosition.y );
	// The rect is centered on pos, so a 128x128 size at (300,200) gives a rect starting at
	// (236,136) with its pivot at (300,200).
	rect = new Rect( pos.x - size.x * 0.5f, pos.y - size.y * 0.5f, size.x, size.y );
	pivot = new Vector2( rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f );
}	

void OnGUI()
{
	// Angle advances by speed per GUI call and wraps to 0 past 360.
	angle = angle + speed;
	
	if(angle > 360)
		angle = 0;
    // In the editor the rect is rebuilt on every GUI call, so moving the object shows at once; in
    // a build it is set only in Start.
    if ( Application.isEditor )
		UpdateSettings() ;       
	
    // GUI.matrix is restored after drawing so the rotation does not carry into later GUI drawing.
    Matrix4x4 backupMat = GUI.matrix;
    GUIUtility.RotateAroundPivot( angle, pivot );
    GUI.DrawTexture( rect, texture );
    GUI.matrix = backupMat;
}
}
