/*
 * Copies the assigned ColliderBG counter into scorecount each frame. Helpers read the stored
 * "Highscore" and "CurrentScore", keep the larger one, and grow a time-based score.
 */
using UnityEngine;

public class Score : MonoBehaviour {

	public int currentscore;
	public int globalscore;
	public ColliderBG score;
	public int scorecount;
	public float scorecountf;
	public int multiplikator;
	Rect CurrentRect;


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		scorecount = score.counter;
	}

	void getPrefs(){
		globalscore = PlayerPrefs.GetInt("Highscore");
		currentscore = PlayerPrefs.GetInt ("CurrentScore");
	}

	void Vergleich(){
		if(currentscore > globalscore){
			globalscore = currentscore;
		}
	}
	void CountScore(){
		// Adds multiplikator points per second, for example 100 over a 0.02 s frame adds 2.
		scorecountf += Time.deltaTime*multiplikator;
		scorecount = Mathf.RoundToInt(scorecountf);}

	void onGUI () {

	}
}
