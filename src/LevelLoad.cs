using UnityEngine;

public class LevelLoad : MonoBehaviour {
	public int LoadLevel = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI(){
// A 100x100 Start button that loads the scene at build index LoadLevel.
if(GUI.Button(new Rect(10,19,100,100),"Start")){
				Application.LoadLevel(LoadLevel);}
	}
}
