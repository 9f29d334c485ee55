/*
 * Shows three car-choice buttons on screen and stores the chosen car number under the "Cars"
 * preference. Each frame Update reads the "BlueCar", "GreenCar" and "Cars" preferences, rebuilds
 * the three rects from the current screen size, then runs Touch against touches and the left mouse
 * button. OnGUI and Touch gate the buttons differently: Rot is drawn only when "BlueCar" is at
 * least 100 but takes input whenever rott is set, and Blau is drawn whenever blaub is set but
 * takes input only when "BlueCar" is at least 100.
 */
using UnityEngine;

public class Garage : MonoBehaviour {
	public Texture RotTexture;
	public Texture GruenTexture;
	public Texture BlauTexture;
	
	public Rect Rot;
	public Rect Gruen;
	public Rect Blau;
	public bool pressedrot;
	public bool pressedblau;
	public bool pressedgruen;
	public bool rotb;
	public bool blaub;
	public bool gruenb;
	public bool rott;
	public bool blaut;
	public bool gruent;
	/// <summary>
	/// Divisor of the screen width for every button's width; since SetRect uses integer division,
	/// zero throws.
	/// </summary>
	public int size;
	// Use this for initialization
	void Start () {
	
	}
	public int car;
	public int cars;
	public int getblue;
	public int getgreen;
	// Update is called once per frame
	void Update () {
		getblue = PlayerPrefs.GetInt("BlueCar");
		getgreen= PlayerPrefs.GetInt("GreenCar");
		cars = PlayerPrefs.GetInt("Cars");

		SetRect();
		Touch ();
	}
void SetRect(){
	// Example with a 1000-pixel-wide screen and size 4: width 250, height 125, x = 500 - 125 =
	// 375, so the button is centred horizontally.
	Rot = new Rect(Screen.width/2 - Screen.width/size/2,Screen.height/8,(Screen.width/size),((Screen.width/size)/2));
	Gruen = new Rect(Screen.width/2 - Screen.width/size/2,Screen.height/2 + Screen.height/size/2,(Screen.width/size),((Screen.width/size)/2));
	// Centred vertically: the top edge sits half the button height above mid-screen.
	Blau = new Rect(Screen.width/2 - Screen.width/size/2,Screen.height/2 - ((Screen.width/size)/2)/2,(Screen.width/size),((Screen.width/size)/2));
}
	void OnGUI(){
		if(blaub){
			GUI.DrawTexture(Blau,BlauTexture);
		}
		if(getgreen>= 100&& gruenb){
			GUI.DrawTexture(Gruen,GruenTexture);
		}
		if(getblue >= 100 && rotb){
			GUI.DrawTexture(Rot,RotTexture);
		}

	}
	void Touch(){
		if(rott){
			bool touched = false;
			// Any touch inside the rect counts. touched only records touches, so with no
			// mouse press and no touch inside, the pressed flag clears.
			for(int i = 0; i < Input.touchCount; ++i) {
				// Touch y counts up from the bottom but GUI rects count down from the top, so y is
				// flipped.
				if(Rot.Contains(new Vector2(Input.touches[i].position.x, Screen.height - Input.touches[i].position.y))) {
					pressedrot = true;
					touched = true;
					car = 1;
				}
			}
			if(Input.GetMouseButton(0) && Rot.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y))){
				pressedrot = true;
				car = 1;
			}else if(!touched){
				pressedrot = false;
			}
		}
		if(blaut && getblue>= 100){
			bool touched = false;
			for(int i = 0; i < Input.touchCount; ++i) {
				if(Blau.Contains(new Vector2(Input.touches[i].position.x, Screen.height - Input.touches[i].position.y))) {
					pressedblau = true;
					touched = true;
					car = 2;
				}	
			}
			if(Input.GetMouseButton(0) && Blau.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y))){
				pressedblau = true;
				car = 2;
			}else if(!touched){
				pressedblau = false;
			}
		}

		if(gruent && getgreen>= 100){
			bool touched = false;
			for(int i = 0; i < Input.touchCount; ++i) {
				if(Gruen.Contains(new Vector2(Input.touches[i].position.x, Screen.height - Input.touches[i].position.y))) {
					pressedgruen = true;
					touched = true;
					car = 3;
				}
			}
			if(Input.GetMouseButton(0) && Gruen.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y))){
				pressedgruen = true;
				car = 3;
			}else if(!touched){
				pressedgruen = false;
			}
		}
	
// The pressed flags stay set only while held, so "Cars" is written every frame of a press; if
// several buttons are held at once, green wins over blue and blue over red, since car is
// overwritten in that order.
if(pressedblau || pressedgruen ||pressedrot){
	PlayerPrefs.SetInt("Cars",car);
}
	}
}
