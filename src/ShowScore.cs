using UnityEngine;

public class ShowScore : MonoBehaviour {
	public Rect BGRect;
	public Texture BG;
	public PlayerCollider died;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Height is also Screen.width, so the texture is drawn as a square from the top-left.
		BGRect = new Rect (0, 0, Screen.width, Screen.width);
	}
	void OnGUI(){
		if(died.collided){
			GUI.DrawTexture(BGRect,BG);
		}
	}
}
