/*
 * Counts trigger entries by objects carrying the given tag, or by any object when tag is empty.
 */
using UnityEngine;

public class ColliderBG : MonoBehaviour {
	public string tag = "Gegner";
	public int counter;
	bool change;
	
	void Start()
	{
		GameObject[] obj = GameObject.FindGameObjectsWithTag("Background");
	}
	
	void Update()
	{
	}
	
	 void OnTriggerEnter(Collider other)
  	{
   		if (tag == string.Empty || other.gameObject.CompareTag(tag))
  		{
   		// The change flag makes only every second entry count: entries 1 to 4 leave counter at 0,
   		// 1, 1, 2.
   		if(change)
   		{
   			counter ++;
   			change = false;
   			return;
   			
   		}
   		 else
   		{
   			change = true;
   			return;
   			
   		}
   		}     
     }
}
