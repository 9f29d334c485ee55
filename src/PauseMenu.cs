using UnityEngine;

public class PauseMenu : MonoBehaviour {
	public ColliderBG scorei;
	public int currentHighscore;
	private bool isPause; 
	private Rect PauseRect;
	private float ctrlWidth = 160;
	private float ctrlHeight = 30;
	public int highscore;
	// Use this for initialization
	void Start (){
	
	}
	
	// Update is called once per frame
	void Update (){
		// Space toggles pause. Update keeps running at timeScale 0, so the high score is still
		// compared and saved while paused.
		if (Input.GetKeyDown(KeyCode.Space)){
			ToggleTimeScale();}
		currentHighscore = scorei.counter;
		highscore = PlayerPrefs.GetInt ("HighScore");
		// The stored high score rises once the run's counter meets or passes it, and it is written
		// back every frame.
		if (currentHighscore >= highscore){
			highscore = currentHighscore;
		}
		PlayerPrefs.SetInt ("HighScore",highscore);
	}
	void Awake () {
		PauseRect = new Rect((Screen.width - ctrlWidth)/2,0,ctrlWidth,ctrlHeight); 
	}
	void OnGUI (){
		if (isPause){
			// The labels start at the screen centre, 25 px above and below it. With height 600 and
			// ctrlHeight 30, y is 260 and 310.
			PauseRect.y = (Screen.height - ctrlHeight-50) /2;
			PauseRect.x = Screen.width/2;
			GUI.Label(PauseRect, currentHighscore.ToString());
			PauseRect.y = (Screen.height - ctrlHeight+50) /2;
			GUI.Label(PauseRect, highscore.ToString());

		}
	}
	void ToggleTimeScale(){
		//if time is running, stop it
		if (!isPause){
			Time.timeScale = 0;
		}
		//else resume the time.
		else{
			Time.timeScale = 1;
		}
		isPause = !isPause;
		//we want to invert the value of ispause
	}
}
