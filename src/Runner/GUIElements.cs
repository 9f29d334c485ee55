using UnityEngine;
 
namespace Runner{
	/// <summary>
	/// Draws a texture sized as a fraction of screen width and tracks whether a touch or held left
	/// mouse button covers it.
	/// </summary>
	public class GUIElements : MonoBehaviour {
		public enum HOrientation { Left, Center, Right, Absolute }
		public HOrientation HorizontalOrientation = HOrientation.Absolute;
		
		public enum VOrientation { Top, Center, Bottom, Absolute }
		public VOrientation VerticalOrientation = VOrientation.Absolute;
		
		public Texture2D Texture;
		public float X, Y;
		protected Rect cachedScreenRect;

		public float EditorSize = 0.1f;
		public float Scale = 1f;
		public delegate void Click();
		public delegate void Down();
		
		public Click OnClick;

		public bool pressed = false;
			
		// Use this for initialization
		void Start () {
			
		}
		
		/// <summary>
		/// Keeps the last known camera rect when no main camera exists; before any camera is seen
		/// it stays zero-sized.
		/// </summary>
		private Rect GetScreenRect(){
			if(Camera.main != null){
				cachedScreenRect = Camera.main.pixelRect;
			}
			return cachedScreenRect;
		}
		void OnGUI(){
			if(Texture != null){
				Rect screenRect = GetScreenRect();
				
				// In units of the texture's width: the element is EditorSize of the screen width wide.
				Vector2 textureSize	= new Vector2(1f, (float)Texture.height / Texture.width);
				
				Vector2 pos = Vector2.zero;
				switch (HorizontalOrientation){
				case HOrientation.Left:
					pos.x = 0f+X;
					break;
				case HOrientation.Center:
					// Both axes scale by Screen.width so aspect is kept; a texture at
					// EditorSize 0.1 on a 800px screen is 80px wide.
					pos.x = (screenRect.width/2f) - ((textureSize.x*Screen.width*EditorSize)/2f)+X;
					break;
				case HOrientation.Right:
					pos.x = (screenRect.width) - (textureSize.x*Screen.width*EditorSize)+X;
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
					pos.y = (screenRect.height/2f) - ((textureSize.y*Screen.width*EditorSize)/2f)+Y;
					break;
				case VOrientation.Bottom:
					pos.y = (screenRect.height) - (textureSize.y*Screen.width*EditorSize)+Y;
					break;
				case VOrientation.Absolute:
				default:
					pos.y = Y;
					break;
				}
				
				Rect btRect = new Rect(pos.x,pos.y,textureSize.x * Screen.width * EditorSize, textureSize.y * Screen.width * EditorSize);

				// A mouse miss must not clear a press set by a touch this frame.
				bool touched = false;
				bool wasPressed = pressed;
				for (int i = 0;i < Input.touchCount; i++){
					if (btRect.Contains(new Vector2(Input.touches[i].position.x, Screen.height - Input.touches[i].position.y))){
						pressed = true;
						touched = true;
					}
				}
				// Touch and mouse positions have their origin at the bottom-left while the GUI rect is
				// top-left, so y is flipped.
				if (Input.GetMouseButton(0) && btRect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y))){
					pressed = true;
				}
				else if (!touched){
					pressed = false;
				}
				// OnClick runs once when a press begins, and only when a script has set it.
				if (pressed && !wasPressed && OnClick != null){
					OnClick();
				}
				GUI.DrawTexture(btRect, Texture);
			}
		}
	}
}
