using Prime31;
using UnityEngine;

public class RemoveStuff : MonoBehaviour {
	public GameObject theads;
	public int removeadsi;
	public bool remove;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		removeadsi = PlayerPrefs.GetInt ("RemoveAds");
		// At 100 or more, the object hides itself. An inactive object gets no further Update
		// calls.
		if (removeadsi >= 100&& remove == false){
			remove = true;
			gameObject.SetActive(false);}
	
}
}
