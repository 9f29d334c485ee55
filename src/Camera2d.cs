/*
 * Follows a target each late frame, shifted back by zOffset and left by both x offsets.
 */
using UnityEngine;

public class Camera2d : MonoBehaviour {
	
	public Transform target;
	public int zOffset;
	public int minimumHeight;
	public int minimumHeight1;
	public int minimumHeight2;
	public int xOffset1;
	private Vector3 position;
	
	private float currentY;
	private float currentX;
	private float currentX1;
	public float orthoSize;
	public int xOffset;
	
	public float minus = 1;

	// Use this for initialization
	void Start () {
		orthoSize = camera.orthographicSize;
	}
	
	void LateUpdate ()
	{
		position = target.position;
		position.z -= zOffset;
		position.x -= xOffset;
		position.x -= xOffset1;
		currentY = target.position.y;
		
		// Above minimumHeight + orthoSize - 1 the camera tracks the target's y plus orthoSize -
		// minus, else it stays at minimumHeight; e.g. with 0 and 5, a target y of 6 gives 10.
		if(currentY > minimumHeight + orthoSize - 1)
		{
			position.y = currentY + orthoSize - minus;
		}
		else
		{
			position.y = minimumHeight;
		}
		
		transform.position = position;

	}
}
