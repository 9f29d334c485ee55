using UnityEngine;

public class HighScoreCounter : MonoBehaviour {
	public float HighScoreCounterf;
	public int HighScoreCounteri;
	public string Score = "Score";
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		HighScore ();
	}
	void OnGUI(){

		GUI.Label (new Rect (0, 0, Screen.width/2, 20),HighScoreCounteri.ToString());
	}
	void HighScore(){
		// The counter adds 100 points per second of scaled time, so 2.5 s gives 250. It freezes
		// while timeScale is 0.
		HighScoreCounterf += Time.deltaTime* 100 ;
		HighScoreCounteri = Mathf.RoundToInt (HighScoreCounterf);

	
}
}
