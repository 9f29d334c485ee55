using UnityEngine;
namespace Runner{
public class Puase : MonoBehaviour {
		public GUIElements pause;
		public bool isPause; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Escape is also the Android back key. If pressed stays true over several frames, pause
		// toggles on each of them.
		if (Input.GetKeyDown(KeyCode.Escape) || pause.pressed){
			ToggleTimeScale();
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
}
