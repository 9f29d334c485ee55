using UnityEngine;

public class Paddle : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButton(0))
		{
			var worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Touches outside x -3 to 6 leave the paddle where it is instead of clamping it.
			if(worldPoint.x < -3 || worldPoint.x > 6)
				return;
			transform.position = new Vector3(worldPoint.x, transform.position.y);
		}
	}
}
