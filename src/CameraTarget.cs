/*
 * Copies the target's position into a private field after each frame's updates.
 */
using UnityEngine;

public class CameraTarget : MonoBehaviour {
	public Transform target;
	private Vector3 position;

	// Use this for initialization
	void Start () {
	
	}
	
	void LateUpdate ()
	{
		position = target.position;
	}
}
