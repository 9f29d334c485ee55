/*
 * Steps the Klone-tagged object between lanes 1 to 3 with directions mirrored against the player:
 * left arrow or left touch adds the up vector, right adds the down vector. Touch state comes from
 * the TouchScreenSide in input, the dead flag from PlayerCollider and the score from ColliderBG.
 * Unlike Autowalk, its Update has no forward walk or speed change; it only switches lanes, then
 * clears ChangedPosition so each frame allows one step.
 */
using UnityEngine;
namespace Runner {
public class Autowalk_Klon : MonoBehaviour {
	
	public 	float speed = 6.0F;
	private Vector3 moveDirection = Vector3.zero;
	public bool ChangedPosition;
	/// <summary>
	/// Lane index 1 to 3, separate from the lane count in Autowalk.
	/// </summary>
	public int CurrentPosition = 1;
	public float upx = 110;
	public float downx = -90;
	public float upy = 2;
	public float downy = 2;
	public float upz = 2;
	public float downz = 2;
	public int changesspeedi = 49;
	public TouchScreenSideKlon rechts;
	public Autowalk autowalk;
	public bool touch = true;
	public TouchScreenSide input;
	
	public PlayerCollider died;

	public ColliderBG score;
	
	public int currentscore;
	public bool isswitchpressed;
	
	public bool tastatur;

	public bool tot;
	

	// Use this for initialization
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The dead flag comes from the same kind of collider check as the player's, and it blocks
		// lane moves by key and touch.
		if(died.collided)
		{
			tot = true;
		}
		else
		{
			tot = false;
		}
		currentscore = score.counter;
		
		
		// Keys are blocked while dead; touch checks tot inside SwitchTouch.
		if(tastatur && tot == false)
		{
			SwitchKeyBoard();
		}
		
		
		if(touch)
		{
			SwitchTouch();
		}
		
		
		// Reset each frame so the guard in the switch methods allows a fresh single step next
		// frame.
		ChangedPosition = false;
	}
	
	
	/// <summary>
	/// Same lane steps as SwitchKeyBoard, with a log line on the 1 to 2 step.
	/// </summary>
	void ChangePosition()
	{
		GameObject target = GameObject.FindWithTag("Klone");
		
		if(Input.GetKeyDown(KeyCode.LeftArrow))					// standard 276
		{
			if(CurrentPosition == 1 && ChangedPosition == false)
			{
				CurrentPosition = 2;
				target.transform.position += new Vector3(upx, upy, upz);
				ChangedPosition = true;
				
				Debug.Log("Test");
			}
			
			
			if(CurrentPosition == 2 && ChangedPosition == false)
			{
				CurrentPosition = 3;
				target.transform.position += new Vector3(upx, upy, upz);
				ChangedPosition = true;
			}
		}
		
		if(Input.GetKeyDown(KeyCode.RightArrow))				// standard 275
		{
			if(CurrentPosition == 3 && ChangedPosition == false)
			{
				CurrentPosition = 2;
				target.transform.position += new Vector3(downx, downy, downz);
				
				ChangedPosition = true;
			}
			
			
			if(CurrentPosition == 2 && ChangedPosition == false)
			{
				CurrentPosition = 1;
				target.transform.position += new Vector3(downx, downy, downz);
				
				ChangedPosition = true;
			}
		}
	}
	
	
	
	void SwitchKeyBoard()
    {
    	GameObject target = GameObject.FindWithTag("Klone");
    	if(Input.GetKeyDown(KeyCode.LeftArrow))					// standard 276
		{
			// From lane 1 a left press goes to 2 and sets ChangedPosition, so the following 2 to 3
			// check is skipped in the same frame.
			if(CurrentPosition == 1 && ChangedPosition == false)
			{
				CurrentPosition = 2;
				target.transform.position += new Vector3(upx, upy, upz);
				ChangedPosition = true;
				
				Debug.Log("Test");
			}
			
			
			if(CurrentPosition == 2 && ChangedPosition == false)
			{
				CurrentPosition = 3;
				target.transform.position += new Vector3(upx, upy, upz);
				ChangedPosition = true;
			}
		}
		
		if(Input.GetKeyDown(KeyCode.RightArrow))				// standard 275
		{
			// Right steps down, 3 to 2 or 2 to 1, one lane per press for the same reason.
			if(CurrentPosition == 3 && ChangedPosition == false)
			{
				CurrentPosition = 2;
				target.transform.position += new Vector3(downx, downy, downz);
				ChangedPosition = true;
			}
			
			
			if(CurrentPosition == 2 && ChangedPosition == false)
			{
				CurrentPosition = 1;
				target.transform.position += new Vector3(downx, downy, downz);
				ChangedPosition = true;
			}
		}
    }
    
    void SwitchTouch()
    {
    	GameObject target = GameObject.FindWithTag("Klone");
    	// A move latches isswitchpressed, so holding left gives one step until both sides are
    	// released.
    	if(input.pressedleft == true && isswitchpressed == false && tot == false)
		{
			if(CurrentPosition == 1 && ChangedPosition == false && isswitchpressed == false)
			{
				CurrentPosition = 2;
				target.transform.position += new Vector3(upx, upy, upz);
				ChangedPosition = true;
				isswitchpressed = true;
			}
			
			
			if(CurrentPosition == 2 && ChangedPosition == false && isswitchpressed == false)
			{
				CurrentPosition = 3;
				target.transform.position += new Vector3(upx, upy, upz);
				ChangedPosition = true;
				isswitchpressed = true;
			}
		}
		
		if(input.pressedright == true && isswitchpressed == false && tot == false)
		{
			if(CurrentPosition == 3 && ChangedPosition == false && isswitchpressed == false)
			{
				CurrentPosition = 2;
				target.transform.position += new Vector3(downx, downy, downz);
				ChangedPosition = true;
				isswitchpressed = true;
			}
			
			
			if(CurrentPosition == 2 && ChangedPosition == false && isswitchpressed == false)
			{
				CurrentPosition = 1;
				target.transform.position += new Vector3(downx, downy, downz);
				ChangedPosition = true;
				isswitchpressed = true;
			}
		}
		
		
		// Releasing both sides is the only thing that clears the latch.
		if(input.pressedleft == false && input.pressedright == false)
		{
			isswitchpressed = false;
		}
    }
}
}
