using UnityEngine;

public class AudioStart : MonoBehaviour {
	public string tag = "Player";
	public AudioClip AutoSound;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	   void OnTriggerEnter(Collider other)
   {
   
   		 // An empty tag plays the clip for any collider; otherwise only objects with that tag
   		 // trigger it.
   		 if (tag == string.Empty || other.gameObject.CompareTag(tag))
		 {
		 Debug.Log("Collided");
  		 AudioSource.PlayClipAtPoint(AutoSound, transform.position, 1.0f);
  		 }
   
   }

}
