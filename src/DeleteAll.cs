using UnityEngine;

public class DeleteAll : MonoBehaviour {
	public bool deleteall;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// While ticked, this wipes all PlayerPrefs every frame, including BestScore and the unlock
		// keys.
		if(deleteall)
		{
			PlayerPrefs.DeleteAll();
		}
	}
}
