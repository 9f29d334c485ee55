/*
 * Splits the screen into left and right halves at startup and draws the links texture over the
 * left half while left is set. OnGUI keeps pressed true while any touch lies in the left half.
 * Update clears left and right together whenever both are set.
 */
using UnityEngine;

namespace Runner{
public class TouchHalf : MonoBehaviour
{


	public Rect RightRect; 
	public Rect LeftRect;
	public Rect ScreenRect;

	public bool right;
	public bool left;

	public Texture2D links;

	public bool leftpressed;
	public bool rightpressed;

    public Touch.Click OnClick;

	protected Rect cachedScreenRect;
	public bool pressed = false;

	private Rect GetScreenRect()
	{
		if (Camera.main != null)
		{
			cachedScreenRect = Camera.main.pixelRect;
		}
		return cachedScreenRect;
	}


	void Start(){
		// Integer division sets the halves: at a width of 1001 both are 500 px wide, starting at x
		// 0 and x 500.
		LeftRect = new Rect(0,0,Screen.width/2,Screen.height);
		RightRect = new Rect(Screen.width/2, 0, Screen.width/2, Screen.height);
		ScreenRect = GetScreenRect ();
	}

	void Update(){

		if (left == true && right == true) {
			Debug.Log("Entwerder links ODER rechts");
			left = false;
			right = false;
		}
	}

	void OnGUI() {
		bool touched = false;

		if (left == true) {
			GUI.DrawTexture (LeftRect,links);
		}

		for (var i = 0; i < Input.touchCount; ++i) {   
			var touch = Input.touches [i];
			// Touch y counts up from the bottom but GUI rects count down from the top, so y is
			// flipped; on an 800 px high screen a touch at y 700 becomes 100.
			var t = new Vector2 (touch.position.x, Screen.height-touch.position.y);
			if (LeftRect.Contains (t)) {
				if (!pressed) {
						Debug.Log("PRessed");
				}
				pressed = true;
				touched = true;
			}
		}
		// Released once no touch is on the left half.
		if (!touched) pressed = false;


	}


		
	void OnMouseUpAsButton() {
		Debug.Log("test");
	}
}

}
