/*
 * Shows the current score and the stored high score after the player has collided, and keeps the
 * "HighScore" preference at the highest counter seen. Start reads the stored value; each Update
 * copies the ColliderBG counter, raises highscore when the counter reaches it, and writes it back.
 */
using UnityEngine;

public class ScoreUpLeft : MonoBehaviour {
	public ColliderBG collider;
	public Rect CurrentRect,EndRect,MidRect;
	public int score,highscore;
	private GUIStyle showscore;

	private GUIStyle midstyle;
	public int size;
	public PlayerCollider collidera;
	public int width ;
	public int height ;
	public float endwidth;
	public Vector2 vector2;
	public Vector2 vector;
	public float endwidthy;

public float ScreenDPI;
	


	private GUIContent content;
	// Use this for initialization
	void Start () {
		highscore = PlayerPrefs.GetInt("HighScore");
		showscore = new GUIStyle();
		midstyle = new GUIStyle();
		}

	// Update is called once per frame
	void Update () {
		// Built before score is refreshed below, so it holds the previous frame's score.
		content = new GUIContent ("Current Score: "+score+"\nHighScore: "+highscore);

		ScreenDPI = Screen.dpi;
		score = collider.counter;

		width = Screen.width/2;
		height = Screen.height/2;

		if (score >= highscore){
			highscore = score;}
		PlayerPrefs.SetInt ("HighScore",highscore);
	}
	
	void OnGUI () {
		showscore.normal.textColor = Color.black;
		midstyle.normal.textColor = Color.white;

		float screenmax = Screen.width + Screen.height;
		float computed = screenmax/30;
		// Font size follows width plus height, for example 1920 + 1080 = 3000, and 3000 / 30 gives
		// 100.
		int screenmaxint = Mathf.RoundToInt(computed);
		
		midstyle.fontSize = screenmaxint;
		showscore.fontSize = size;
		// Overwrites the line above, so the label uses the screen-based size rather than size.
		showscore.fontSize = screenmaxint;

		vector2 = GUI.skin.label.CalcSize(new GUIContent ("Current Score: "+score+"\nHighScore: "+highscore));
		vector = GUI.skin.label.CalcSize(new GUIContent ("Score:      "+score.ToString ()));
		endwidth = vector2.x;
		endwidthy = vector2.y;
		if(collidera.collided == true){
			// Placed a fifth of the way across and centred vertically, using the height measured
			// with the default label skin.
			GUI.Label (new Rect (Screen.width/5, (Screen.height-endwidthy)/2,Screen.width/10,Screen.height/10),"Current Score: "+score+"\nHighScore: "+highscore,showscore);
		}


	}
}
