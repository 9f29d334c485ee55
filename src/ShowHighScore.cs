using UnityEngine;

public class ShowHighScore : MonoBehaviour {
	public int StartScore;
	Rect CurrentRect,HighRect;
	int HighScore,CurrentHighScore;
	public int currentscore;
	public int actualhighscore;
	public ColliderBG score;
	public PlayerCollider iscollided;
	
	public float ctrlWidth = 160;
	public float ctrlHeight = 30;
	// Use this for initialization
	void Start () {
		HighScore = PlayerPrefs.GetInt ("HighScore");
		Prefs ();
		
	}
	void Awake () {
		CurrentRect = new Rect((Screen.width - ctrlWidth)/2,0,ctrlWidth,ctrlHeight); 
		HighRect = new Rect((Screen.width - ctrlWidth)/2,0,ctrlWidth,ctrlHeight); 
	}
	// Update is called once per frame
	void Update () {
		currentscore = score.counter;
		// While collided stays true, the values are saved on every frame.
		if (iscollided.collided == true) {
						Prefs ();
			Debug.Log("saved");
				}
	}
	/// <summary>
	/// The saved "HighScore" is the field from before this call, because it is raised only
	/// afterwards. Start reads the stored value into the field first, so it writes that back.
	/// </summary>
	void Prefs(){
		PlayerPrefs.SetInt ("CurrentHighScore", currentscore);
		PlayerPrefs.SetInt ("HighScore", HighScore);
		actualhighscore = PlayerPrefs.GetInt ("HighScore");
		if (currentscore >= actualhighscore){
			HighScore = currentscore;
		}}
		void OnGUI (){
			// The labels sit 25 px above and below the centre: with height 600 and ctrlHeight 30,
			// y is 260 and 310.
			CurrentRect.y = (Screen.height - ctrlHeight-50) /2;
			GUI.Label(CurrentRect, "Current Score:"+currentscore.ToString ());
			HighRect.y = (Screen.height - ctrlHeight+50) /2;
			GUI.Label(HighRect, "High Score:" +HighScore.ToString());

		}
}
