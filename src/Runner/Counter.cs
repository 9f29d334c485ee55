/*
 * On each qualifying trigger entry, sends ApplyDamage with sendint to the entering object and adds
 * one to level1.
 */
using UnityEngine;
namespace Runner {
public class Counter : MonoBehaviour {

	public int level1;
	public bool colider;
	public int sendint = 1;
	public string tag = "Player";
	bool entered;
	
	// Update is called once per frame
	void Update () {
		if(entered)
		{
			if(colider)
			{
				colider = false;
			}
			colider = true;
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (tag == "Player" || other.gameObject.CompareTag(tag))
		{
		
		if(entered)
		{
			entered = false;
		}
		entered = true;
		
		// DontRequireReceiver means an object without ApplyDamage causes no error.
		other.gameObject.SendMessage("ApplyDamage", sendint, SendMessageOptions.DontRequireReceiver);
		level1 ++;	
		}
	}
}
}
