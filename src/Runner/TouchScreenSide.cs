/*
 * Rebuilds the left and right screen-half rects every frame so they follow resolution changes,
 * then sets pressedleft or pressedright while a touch or held left mouse button lies in a half
 * whose linksb or rechtsb flag is on. OnGUI draws linkst and rechtst over the enabled halves, and
 * a disabled half keeps its last pressed value.
 */
using UnityEngine;

namespace Runner{
public class TouchScreenSide : MonoBehaviour
{
	public Rect LinksRect; 
	public Rect RechtsRect;

	public bool linksb;
	public bool rechtsb;

	public Texture2D linkst;
	public Texture2D rechtst;

	public bool pressedleft;
	public bool pressedright;

	void Start(){
	}

	void Update(){
		LinksRect = new Rect (0, 0, Screen.width / 2, Screen.height);
		RechtsRect = new Rect (Screen.width / 2, 0, Screen.width / 2, Screen.height);
		GetTouched ();
	}

	void OnGUI() {
		if (linksb == true) {
			GUI.DrawTexture (LinksRect, linkst);
		}

		if (rechtsb == true) {
			GUI.DrawTexture (RechtsRect, rechtst);
		}

	}

	void GetTouched(){
		if (linksb == true) {
			bool touched = false;
			for (int i = 0; i < Input.touchCount; i++) {				
				// Raw positions are tested without flipping y; each half spans the full height, so
				// only x decides the side.
				if (LinksRect.Contains (Input.touches [i].position)) {
					pressedleft = true;
					Debug.Log ("links");
					touched = true;
				} 
			}
			// After the touch loop, a held mouse button inside the half keeps the flag set;
			// otherwise the flag is cleared only if no touch hit the half.
			if (Input.GetMouseButton (0) && LinksRect.Contains (Input.mousePosition)) {
				pressedleft = true;
			}else if(touched !=true) {
				pressedleft = false;
			}
		}

		if (rechtsb == true) {
			bool touched = false;
			for (int i = 0; i < Input.touchCount; i++) {
				if (RechtsRect.Contains (Input.touches [i].position)) {
					pressedright = true;
					touched = true;
					Debug.Log ("Rechts");
				}
			}
			if (Input.GetMouseButton (0) && RechtsRect.Contains (Input.mousePosition)) {
				pressedright = true;
			}else if(touched !=true) {
				pressedright = false;
			}
		}
	}
}

}
