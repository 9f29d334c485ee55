/*
 * Marks the player as collided and freezes time when a trigger is entered by a tagged object, or
 * by any object if tag is empty. The first frame weiter.weiter is true, Update clears the
 * collision once; any later hit sets test, after which LateUpdate holds timeScale at 0.
 */
using UnityEngine;

public class PlayerCollider : MonoBehaviour {
	public bool collided=false;
	public bool stop = false;
	public TextureScore weiter;
	public bool weiter1 = false;
	public bool further1 = true;
	public bool test;
	public int inti;
	public string tag = "Gegner";
	
	// Use this for initialization
	void Start () {
		collided = false;

	}
	void Update(){
		if(weiter.weiter && !weiter1){			
			stop = false;
			collided= false;
			weiter1 =true;
			further1 = false;


		}
	}

	void OnTriggerEnter (Collider other){
		//nextlevel
		if(tag == string.Empty || other.gameObject.CompareTag(tag)){
			Debug.Log ("Collided");
			collided = true;
			Time.timeScale = 0;
			inti++;
			further1 = false;
			if(weiter1){
				test = true;
			}

		}
	}

	void LateUpdate(){
		if(test){
			Time.timeScale = 0;
		}
	}
}
