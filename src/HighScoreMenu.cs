using UnityEngine;

public class HighScoreMenu : MonoBehaviour {
public PlayerCollider collider;
public Texture2D scoreBG;
public Rect ShowRect;
	// Use this for initialization
	void Start () {
		// Top-left quarter of the screen, measured once at start.
		ShowRect = new Rect (1, 1, Screen.width/2, Screen.height/2);
	}
	
	// Update is called once per frame
	void Update () {
		ShowScore ();
	}
	void ShowScore(){
		if(collider.collided == true){

		}
	}
	void OnGUI(){
		if(collider.collided == true){
			// Time stays stopped while the background is shown.
			Time.timeScale = 0;
			GUI.DrawTexture(ShowRect,scoreBG);
		}
	}

}
