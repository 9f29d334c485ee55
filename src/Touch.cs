/*
 * Draws an on-screen texture button with the immediate-mode GUI and reports presses through the
 * OnClick delegate. Each OnGUI pass, while a Texture is assigned, it builds the button rect from
 * the orientation enums, X and Y offsets, EditorSize as a fraction of screen width, and the
 * texture's aspect ratio. It then checks touches, or the left mouse button when no finger is down,
 * against that rect. pressed latches while input stays inside, so OnClick runs once per press
 * rather than on every pass.
 */
using UnityEngine;

public class Touch : MonoBehaviour
{
    public delegate void Click();
    public Texture2D Texture;
    /// <summary>
    /// Called when pressed goes from false to true.
    /// </summary>
    public Click OnClick;

    public enum HOrientation
    {
        Left,
        Center,
        Right,
        Absolute,
        Links
    }
    /// <summary>
    /// Left, Center and Right use X as an offset from that anchor; Absolute and Links reach the
    /// default branch, which puts the left edge at X.
    /// </summary>
    public HOrientation HorizontalOrientation = HOrientation.Absolute;

    public enum VOrientation
    {
        Top,
        Center,
        Bottom,
        Absolute
    }
    public VOrientation VerticalOrientation = VOrientation.Absolute;

	//Unity Editor Platzierung des Bildes

    public float X = 0f;
    public float Y = 0f;
    
    public float x1=0f;

    public bool test = true;

    /// <summary>
    /// Button width as a fraction of Screen.width; the height then follows from the texture's
    /// aspect ratio.
    /// </summary>
    public float EditorSize = 0.1f;

    //pxelrects
    private Rect LinksRect;
    private Rect RechtsRect;

    public float Scale = 1f;

    protected Rect cachedScreenRect;
    public bool pressed= false;

    private void Start()
    {
        LinksRect = new Rect(0, 0, Screen.width/2, Screen.height);
        RechtsRect = new Rect(Screen.width/2, 0, Screen.width/2, Screen.height);
    }

    /// <summary>
    /// Returns the main camera's pixel rect, or the last cached rect when no main camera exists.
    /// </summary>
    private Rect GetScreenRect()
    {
        if (Camera.main != null)
        {
            cachedScreenRect = Camera.main.pixelRect;
        }
        return cachedScreenRect;
    }

	void OnGUI() {
        if (Texture != null)
        {
            var screenRect = GetScreenRect();
            // In units of the texture's width: the button is EditorSize of the screen width wide.
            Vector2 size = new Vector2(1f, (float)Texture.height / Texture.width);

            Vector2 position = Vector2.zero;
            switch (HorizontalOrientation)
            {
                case HOrientation.Left:
                    position.x = 0 + X;
                    break;
                case HOrientation.Center:
                    // Button width is Screen.width × EditorSize, so it scales with screen width.
                    // Example: 1000 × 0.1 = 100 px.
                    position.x = screenRect.width / 2 - (size.x * Screen.width * EditorSize) / 2 + X;
                    break;
                case HOrientation.Right:
                    // The right edge meets the camera rect's width: with a 1920 px camera rect and
                    // screen and EditorSize 0.1, the 192 px button starts at x 1728 plus X.
                    position.x = screenRect.width - (size.x * Screen.width * EditorSize) + X;
                    break;
                case HOrientation.Absolute:
                default:
                    position.x = X;
                    break;
            }


            switch (VerticalOrientation)
            {
                case VOrientation.Top:
                    position.y = 0 + Y;
                    break;
                case VOrientation.Center:
                    // A 256×128 texture on a 1000 px wide screen at EditorSize 0.1 is 50 px high,
                    // so Center puts its top at screenRect.height/2 minus 25 plus Y.
                    position.y = screenRect.height / 2 - size.y * Screen.width * EditorSize / 2 + Y;
                    break;
                case VOrientation.Bottom:
                    position.y = screenRect.height - size.y * Screen.width * EditorSize + Y;
                    break;
                case VOrientation.Absolute:
                default:
                    position.y = Y;
                    break;
            }
            
			// GUI coordinates: origin at top-left, y growing downward.
			Rect buttonRect = new Rect(position.x, position.y, size.x * Screen.width * EditorSize, size.y * Screen.width * EditorSize);

            bool touched = false;

            // Larger than one frame pressed is working on android, for one frame pressed use GetMouseButtonDown
            for (var i = 0; i < Input.touchCount; ++i)
            {   
                var touch = Input.touches[i];
				var t = new Vector2(touch.position.x, Screen.height-touch.position.y);
				if (buttonRect.Contains(t))
                {
					// OnGUI can run several times per frame, so without this guard OnClick would
					// fire on every pass while the button is held.
					if(!pressed){
						OnClick();
					}
					pressed = true;
					touched = true;
                }
            }

            // Editor
            if (Input.touchCount == 0 &&Input.GetMouseButton(0)){
                Vector3 mousePosition = Input.mousePosition;
                if (buttonRect.Contains( new Vector2(mousePosition.x,Screen.height-mousePosition.y) ))
                {
					if(!pressed){
						OnClick();
					}
					pressed = true;
				} else {
					// Outside the button, pressed is cleared only if no touch hit it in the loop
					// above.
					if (!touched) 
						pressed = false;
				}
			} else {
				if (!touched) 
					pressed = false;
			}


	// 1 Finger 2 Seiten: only a press on the button counts, so it keeps pressed set above.

	if (Input.touchCount == 0 && Input.GetMouseButton (0)) {
			if (buttonRect.Contains (new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y))) {
				if (!pressed) {
					OnClick ();
				}
				pressed = true;	

					// Logs on every OnGUI pass while the mouse holds the button.
					Debug.Log ("Pressed");
			} else {
					if (!touched)
						pressed = false;
				}
		} else {
				if (!touched)
					pressed = false;
			}

						// Adding to buttonRect.Contains(...) does not work with touches and scale stays.
						GUI.DrawTexture(buttonRect, Texture);
        }
    }
}
