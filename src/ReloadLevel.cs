using UnityEngine;

public class ReloadLevel: MonoBehaviour {
public SterbeScreen reload;
public int level;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Reloads the scene at build index level on every frame that pressed is true.
		if(reload.pressed)
		Application.LoadLevel(level);
	}
}
