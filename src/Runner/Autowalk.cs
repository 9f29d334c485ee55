/*
 * Drives the player forward by moving its CharacterController along y at speed each frame, and
 * steps the Player-tagged object between lanes 1 to 3 from arrow keys or touch sides. It copies
 * the dead flag from PlayerCollider and the score from ColliderBG each frame, raises speed at
 * every 50 points, and blocks lane moves while dead. Update runs the speed check, state copy, walk
 * and lane switching in that order, then clears ChangedPosition so each frame allows one lane
 * step.
 */
using UnityEngine;
namespace Runner {
public class Autowalk : MonoBehaviour {
	
	public 	float speed = 6.0F;
	private Vector3 moveDirection = Vector3.zero;
	public bool ChangedPosition;
	/// <summary>
	/// Lane index 1 to 3; moving right adds the up vector, moving left adds the down vector.
	/// </summary>
	public int CurrentPosition = 1;
	public float upx = 110;
	public float downx = -90;
	public float upy = 2;
	public float downy = 2;
	public float upz = 2;
	public float downz = 2;
	public int changesspeedi = 49;
	public TouchScreenSide rechts;
	public bool touch = true;
	public bool links1;
	public bool rechts1;
	public PlayerCollider died;
	public ColliderBG score;
	
	public int currentscore;
	public bool isswitchpressed;
	
	public bool tastatur;
	public bool testr;
	public bool testl;
	
	
	public bool klonr;
	public bool klonl;
	
	
	/// <summary>
	/// Next score at which speed rises; it moves up by 50 each time.
	/// </summary>
	public int faktor = 50;
	
	public bool tot;
	bool wastot = true;
	
	// Use this for initialization
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		ChangeSpeed();
		if(died.collided)
		{
			tot = true;
		}
		else
		{
			tot = false;
		}
		
		if(tot == false && wastot)
		{
			// Time scale goes back to 1 when the car starts or comes back alive, so a pause holds.
			Time.timeScale = 1;
		}
		wastot = tot;
		
		currentscore = score.counter;
		
		if(rechts.pressedright)
		{
			if(rechts1 == false)
			{
				rechts1 = true;
			}
			if(rechts1 == true)
			{
				rechts1 = false;
			}
		}
		
		if(rechts.pressedleft)
		{
			if(links1 == false)
			{
				links1 = true;
			}
			if(links1 == true)
			{
				links1 = false;
			}
		}
		
		
		if(rechts.pressedright)
		{
			testr = true;
		}
		if(rechts.pressedright == false)
		{
			testr = false;
		}
		
		if(rechts.pressedleft)
		{
			testl = true;
		}
		if(rechts.pressedleft == false)
		{
			testl = false;
		}
		
		Walk();
		
		
		if(tastatur && tot == false)
		{
			SwitchKeyBoard();
		}
		
		
		if(touch)
		{
			SwitchTouch();
		}
		
		
		// Clearing it here gives the next frame a fresh single lane step.
		ChangedPosition = false;
	}
	
	
	
	void ChangeSpeed()
	{
		// Equality means the exact score must be met, and ChangeSpeed runs before the score copy,
		// so it sees last frame's value; e.g. faktor 50 and score 50 make speed 7 and faktor 100.
		if(currentscore == faktor)
		{
			speed += 1.0f;
			faktor += 50;
		}
		
	}
	
	
	void ChangePosition()
	{
		GameObject target = GameObject.FindWithTag("Player");
		
		if(Input.GetKeyDown(KeyCode.RightArrow))				// standart 275
		{
			if(CurrentPosition == 1 && ChangedPosition == false)
			{
				CurrentPosition = 2;
				target.transform.position += new Vector3(upx, upy, upz);
				ChangedPosition = true;
			}
			
			
			if(CurrentPosition == 2 && ChangedPosition == false)
			{
				CurrentPosition = 3;
				target.transform.position += new Vector3(upx, upy, upz);
				ChangedPosition = true;
			}
		}
		
		if(Input.GetKeyDown(KeyCode.LeftArrow))					// standart 276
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
	
	
	void Walk() 
    {	
        	CharacterController controller = GetComponent<CharacterController>();
        	
            // Only y is ever set, so the walk runs along world y; at speed 6 and 60 frames per
            // second that is 0.1 units per frame.
            moveDirection.y = speed;
            controller.Move(moveDirection * Time.deltaTime);
        
    }
    
    void SwitchKeyBoard()
    {
    	GameObject target = GameObject.FindWithTag("Player");
    	if(Input.GetKeyDown(KeyCode.RightArrow))				// standart 275
		{
			// ChangedPosition set by the first branch keeps the second from also running, so one
			// press from lane 1 stops at lane 2 instead of 3.
			if(CurrentPosition == 1 && ChangedPosition == false)
			{
				CurrentPosition = 2;
				target.transform.position += new Vector3(upx, upy, upz);
				ChangedPosition = true;
			}
			
			
			if(CurrentPosition == 2 && ChangedPosition == false)
			{
				CurrentPosition = 3;
				target.transform.position += new Vector3(upx, upy, upz);
				ChangedPosition = true;
			}
		}
		
		if(Input.GetKeyDown(KeyCode.LeftArrow))					// standart 276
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
    
    void SwitchTouch()
    {
    	GameObject target = GameObject.FindWithTag("Player");
    	// isswitchpressed latches after one move and is released only when both sides are up, so
    	// holding a side gives one lane step.
    	if(rechts.pressedright == true && isswitchpressed == false && tot == false)
		{
			// klonr and klonl go true when a side press starts and stay so until both sides are
			// released.
			klonr = true;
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
		
		if(rechts.pressedleft == true && isswitchpressed == false && tot == false)
		{
			klonl = true;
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
		
		if(rechts.pressedleft == false && rechts.pressedright == false)
		{
			isswitchpressed = false;
			klonr = false;
			klonl = false;
		}
    }
}
}
