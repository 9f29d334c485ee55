using UnityEngine;
namespace Runner {
	/// <summary>
	/// Runs in edit mode, so the texture is drawn in the editor too.
	/// </summary>
	[ExecuteInEditMode ()]
	public class GUIElemente : MonoBehaviour {
		public delegate void Click (); //Declare Delegates
		public delegate void Down ();
		
		public enum HOrientation {Left, Center, Right,Absolute} //Different Orientations
		public enum VOrientation {Top, Center, Bottom,Absolute} 
		
		public Texture2D Texture; //GUITexture, don't need the Monobehaviour -> This is quicker
		public float X; //Offset
		public float Y;
		public bool pressable = true; //can it be clicked(mouse or touch)
		public HOrientation HorizontalOrientation = HOrientation.Absolute; //different orientations
		public VOrientation VerticalOrientation = VOrientation.Absolute;
		public float Scale = 1.0f; //Scale
		
		protected Rect cachedScreenRect; //cachedRect
		
		public GUIElemente.Click OnClick; // - Delegate
		public GUIElemente.Down OnDown;
		bool pressed;
		
		// Use this for initialization
		void Start () {
		
		}
		
		/// <summary>
		/// With no main camera the last cached rect is used, and before any camera that is an
		/// all-zero rect.
		/// </summary>
		Rect GetScreenRect() { //To get the Rect we need
			// Devices like the iPhone4, can't acces this Rect at Start() or Awake(), so we have to do this moodoo
			if (Camera.main != null)
			{
				this.cachedScreenRect = Camera.main.pixelRect;
			}
			return this.cachedScreenRect;
		}
		
		void OnGUI() { //Draw(Runs all the time) and Calculate of the Screenposition
			
			if (this.Texture != null) //Just if we have one
			{
				Rect screenRect = GetScreenRect(); //Got the rect we need
				
				Vector2 TextureSize = new Vector2(this.Texture.width,this.Texture.height); //Just the size of the Texturewidth/ Height
				Vector2 pos = Vector2.zero; //The position we want to know
				
				
				//All the orientation stuff
				switch (HorizontalOrientation)
				{
				case HOrientation.Left:
					pos.x = 0 + this.X;
					break;
				// Center example: width 800, texture 100, Scale 2 and X 0 give 400 - 100 = 300.
				case HOrientation.Center:
					pos.x = screenRect.width/2-TextureSize.x*Scale/2 + this.X;
					break;
				case HOrientation.Right:
					pos.x = screenRect.width-TextureSize.x*Scale + this.X;
					break;
				// Unknown values fall through to Absolute.
				default:
				case HOrientation.Absolute:
					pos.x = this.X;
					break;
				}
				
				//All the orientation stuff
				switch (VerticalOrientation)
				{
				case VOrientation.Top:
					pos.y = 0 + this.Y;
					break;
				case VOrientation.Center:
					pos.y = screenRect.height/2-TextureSize.y*Scale/2 + this.Y;
					break;
				// Bottom example: height 600 and a texture 50 high at Scale 1 give 550, plus Y.
				case VOrientation.Bottom:
					pos.y = screenRect.height-TextureSize.y*Scale + this.Y;
					break;
				default:
				case VOrientation.Absolute:
					pos.y = this.Y;
					break;
				}
				
				// The rect, on whiech to draw the texture
				Rect textureRect = new Rect(pos.x,pos.y,TextureSize.x*Scale,TextureSize.y*Scale);
				
				// A non-pressable element is still drawn but never raises OnClick or OnDown.
				if (this.pressable) //Everthing about clicking, touch and mouse
				{
					bool TouchIsIn = false;
					for(int i=0;i<Input.touchCount;i++)
					{
						if (textureRect.Contains(new Vector2(Input.touches[i].position.x, Screen.height - Input.touches[i].position.y)) == true) { //Just runs in this if, when it's on the texture
							// OnClick fires only on the change from released to pressed; holding
							// does not repeat it.
							if (pressed == false) { //If it's pressed the first time yet
								// OnClick is called directly, so it must be assigned before the
								// first press inside the rect.
								OnClick(); //Run the method , which has been defined, in every script, where this script is attached
							}
							pressed = true; //New userinput
							TouchIsIn = true; //Needed for - Touch exit
						}
					}
					
					//Mouse Update
					if (Input.GetMouseButton(0) == true && textureRect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y))) { //Just if it's on
						if (pressed == false) {
							OnClick();
						}
						pressed = true;
					}
					
					// Touch exit
					else if (TouchIsIn == false) {
						pressed = false;
						
					}
					
					// OnDown runs on every OnGUI pass while pressed, and OnGUI can run several
					// times per frame; only when a script has set it.
					if (pressed == true && OnDown != null) {
						OnDown();
					}
					
				}
				
				GUI.DrawTexture(textureRect,this.Texture); //Draw the Texture
				
				
			}
		}
	}
}
