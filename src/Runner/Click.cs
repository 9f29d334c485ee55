using UnityEngine;
namespace Runner {
public class Click : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Needs a GUIElements component on this object, and it replaces any OnClick already
		// assigned there.
		GetComponent<GUIElements>().OnClick = new GUIElements.Click(OnClick);
	}
	
	// Update is called once per frame
	void Update () {
		if(GetComponent<GUIElements>().pressed)
		{
			Debug.Log("On Down");
		}
	}
	
	void OnClick () {
		Debug.Log ("On Click");
	}
}
}
