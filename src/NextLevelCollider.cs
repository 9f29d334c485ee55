/*
 * Loads scene levelIndex when a trigger is entered by an object with the set tag, or by anything
 * if tag is empty.
 */
using UnityEngine;

public class NextLevelCollider : MonoBehaviour {
public int levelIndex;
	public string tag = "Gegner";
	void OnTriggerEnter (Collider other){
		//nextlevel
		if(tag == string.Empty || other.gameObject.CompareTag(tag))
			NextLevel();
	}
	void NextLevel(){
		Application.LoadLevel(levelIndex);
		}
}
