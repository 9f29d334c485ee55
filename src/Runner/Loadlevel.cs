using UnityEngine;
namespace Runner{
public class LoadLevel : MonoBehaviour {
		public GUIElements clicked;
		public int LevelLoadInt = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// This loads again on every frame that pressed stays true. Index 0 is the first scene in
		// the build settings.
		if (clicked.pressed)
		Application.LoadLevel(LevelLoadInt);

	}
}
}
