/*
 * Copies the links texture from the assigned TouchHalf each frame and logs "Pressed" when a mouse
 * click is released over this object's collider.
 */
using UnityEngine;

namespace Runner{
public class HitTest : MonoBehaviour {
		public bool isPressed;
		public Vector3 vector3;
	private Texture links;
	public TouchHalf lefttexture;
	void Update(){
		links = lefttexture.links;
		
	}
	void Start () {
		PressLeft ();
		vector3 = new Vector3(Screen.width/2,Screen.height);
			}
	void PressLeft(){

	}
	

	void OnMouseUpAsButton(){
		Debug.Log ("Pressed");
	}
}
}
