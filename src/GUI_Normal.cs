/*
 * Draws a texture on each GUI pass at its pixel size times SCALE, placed inside the main camera's
 * pixel rectangle. Each axis either anchors to an edge or the center and adds X or Y as an offset,
 * or, when Absolute, uses X or Y alone.
 */
using UnityEngine;
 
[ExecuteInEditMode()]

public class GUI_Normal : MonoBehaviour {
	public enum HOrientation { Left, Center, Right, Absolute }
	public HOrientation HorizontalOrientation = HOrientation.Absolute;
	
	public enum VOrientation { Top, Center, Bottom, Absolute }
	public VOrientation VerticalOrientation = VOrientation.Absolute;
	
	public Texture2D Texture;
	public float X, Y;
	/// <summary>
	/// Holds the last main-camera rect so drawing goes on when Camera.main is null; it stays a
	/// default rect until a camera is found.
	/// </summary>
	protected Rect cachedScreenRect;

	public float SCALE = 1;
		
	// Use this for initialization
	void Start () {
		
	}
	
	private Rect GetScreenRect(){
		if(Camera.main != null){
			cachedScreenRect = Camera.main.pixelRect;
		}
		return cachedScreenRect;
	}
	void OnGUI(){
		if(Texture != null){
			Rect screenRect = GetScreenRect();
			
			Vector2 textureSize	= new Vector2(Texture.width, Texture.height);
			
			Vector2 pos = Vector2.zero;
			switch (HorizontalOrientation){
			case HOrientation.Left:
				pos.x = 0f+X;
				break;
			case HOrientation.Center:
				// With an 800px screen, a 100px texture and SCALE 1, this is 400 - 50 + X, so X =
				// 0 places it at 350.
				pos.x = (screenRect.width/2f) - ((textureSize.x*SCALE)/2f)+X;
				break;
			case HOrientation.Right:
				pos.x = (screenRect.width) - (textureSize.x*SCALE)+X;
				break;
			case HOrientation.Absolute:
			default:
				pos.x = X;
				break;
			}
			
			
			switch (VerticalOrientation){
			case VOrientation.Top:
				pos.y = 0f+Y;
				break;
			case VOrientation.Center:
				pos.y = (screenRect.height/2f) - ((textureSize.y*SCALE)/2f)+Y;
				break;
			case VOrientation.Bottom:
				pos.y = (screenRect.height) - (textureSize.y*SCALE)+Y;
				break;
			case VOrientation.Absolute:
			default:
				pos.y = Y;
				break;
			}
			
			
			// Both sides are multiplied by SCALE, so the aspect ratio is kept.
			GUI.DrawTexture(new Rect(pos.x,pos.y,textureSize.x * SCALE, textureSize.y * SCALE), Texture);
			
		}
	}
}
