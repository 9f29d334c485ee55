using System;
using UnityEngine;

public class SterbeScreen : MonoBehaviour
{
	public delegate void Click();
		
	public Texture2D Texture;
	public enum HOrientation { Left, Center, Right, Absolute };
	public HOrientation HorizontalOrientation = HOrientation.Absolute;
	public enum VOrientation { Top, Center, Bottom, Absolute };
	public VOrientation VerticalOrientation = VOrientation.Absolute;
	
	public Click OnClick;
	public PlayerCollider died;	
	public int loadlevel;
	public float X;
	public float Y;
	public float x1;
	public float EditorSize = 0.1f;
	public float Scale = 1f;
	public bool pressable;
	
	protected Rect cachedScreenRect;		
	public bool pressed;
	
    // Use this for initialization
    private void Start ()
    {
    }
	
	 private Rect GetScreenRect()
    	{
       	// Without a main camera the last cached rect is reused, which is empty until a camera has
       	// been seen.
       	if (Camera.main != null) {
           cachedScreenRect = Camera.main.pixelRect;
       }
			return cachedScreenRect;
    	}
	
	private void OnGUI ()
    {   
		if (died.collided)
		{
		if (Texture != null) 
        {		
			Rect screenRect = GetScreenRect();
			// In units of the texture's width: the picture is EditorSize of the screen width wide.
			Vector2 textureSize = new Vector2(1f,(float)Texture.height/Texture.width);
			Vector2 offset = Vector2.zero;
			
			switch (HorizontalOrientation) 
			{		
				case HOrientation.Left:
					offset.x = 0 + X;
				break;
				case HOrientation.Center:
						// Subtracts half the drawn size, not the raw texture size, so the
						// picture's centre lands on the screen centre.
						offset.x = screenRect.width/2 - textureSize.x * Screen.width * EditorSize/2 + X;
				break;
				case HOrientation.Right:
						offset.x = screenRect.width - textureSize.x * Screen.width * EditorSize + X;
				break;
				case HOrientation.Absolute:
				default:
					offset.x = X;
				break;
			}
			
			switch (VerticalOrientation) 
			{		
				case VOrientation.Top:
					offset.y = 0 + Y;
				break;
				case VOrientation.Center:
						offset.y = screenRect.height/2 - textureSize.y * Screen.width * EditorSize/2 + Y;
				break;
				case VOrientation.Bottom:
						offset.y = screenRect.height - textureSize.y * Screen.width * EditorSize + Y;
				break;
				case VOrientation.Absolute:
				default:
					offset.y = Y;
				break;
			}
			
			// Width and height both scale by Screen.width, so the aspect ratio holds on any
			// screen. For example, a 64x32 texture on an 800 px wide screen with EditorSize 0.1
			// draws 80x40.
			Rect rect = (new Rect(offset.x,offset.y,textureSize.x * Screen.width * EditorSize,textureSize.y * Screen.width * EditorSize));
			if (pressable)
			{
				bool touched=false;
					for (int i=0; i<Input.touchCount; i++) {
						Vector2 t = Input.touches[i].position;
					    // Touch and mouse positions count y from the bottom, while the GUI rect
					    // counts from the top, so y is flipped against the screen height.
					    if (rect.Contains(new Vector2(t.x,Screen.height-t.y))) {
							pressed = true;
							touched = true;
						}	
					}
				//mouse test
					//leftclick
					if (Input.touchCount == 0 && Input.GetMouseButton (0))
					{	
						Vector3 mouse = Input.mousePosition;
						if (rect.Contains(new Vector2(mouse.x,Screen.height-mouse.y))) 
						{
							pressed = true;
							touched = true;
							}						
						}	
						// Pressed is cleared on any pass with no hit, so it stays true only while
						// held over the picture.
						if (!touched) pressed=false;	
				}
								
        if (died) {
		GUI.DrawTexture(rect,Texture);		
			if(Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel(loadlevel);
		}
    	}
	}
	}
	}
}
