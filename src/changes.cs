/*
 * Reads the "Second Try" count from PlayerPrefs each frame and shows it as black label text once
 * collided.collided or show is true; right and left choose the bottom-right and bottom-left
 * corners, and both may draw.
 */
using UnityEngine;

public class changes : MonoBehaviour {

	public int changesi;
	public Vector2 vector2;
	public float y,x;

	private GUIStyle showscore;
	public PlayerCollider collided;
	public bool show;

	public bool right;
	public bool left;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		showscore = new GUIStyle ();
		changesi = PlayerPrefs.GetInt ("Second Try");
	}

	void OnGUI(){
		if (collided.collided == true || show == true) {
			showscore.normal.textColor = Color.black;
			vector2 = showscore.CalcSize (new GUIContent	("Second Tries: " + changesi));
			y = vector2.y;
			x = vector2.x;
			if (right == true) {
				// CalcSize measures the text so its bottom-right corner lands exactly on the
				// screen's corner.
				GUI.Label (new Rect (Screen.width - x,Screen.height - y, 10000, 10000), "Second Tries: " + changesi, showscore);
			}
			if (left == true) {
				GUI.Label (new Rect (0,Screen.height - y, 10000, 10000), "Second Tries: " + changesi, showscore);
			}
		}
	}
}
