/*
 * Runs the score display and the one-time continue flow for a Unity scene. Each frame Update reads
 * the live counter and the saved high score, splits both into digits, maps each digit to a texture
 * and rebuilds the screen rectangles, and OnGUI then draws them. During play only the current
 * score is shown. After the player collides, OnGUI shows a panel with both scores and the buttons,
 * and Touches hit-tests taps and clicks against those buttons. Pressing Second Try freezes time
 * for a four-step countdown that Countdown advances, and pressing Replay reloads the scene.
 */
using UnityEngine;

public class TextureScore : MonoBehaviour 
{
	/// <summary>
	/// Digits of the current score taken from ints each frame; i1 is drawn rightmost as the ones
	/// digit, i2 as tens and i3 as hundreds.
	/// </summary>
	public int i1;
	public int i2;
	public int i3;
	public int i4;
	/// <summary>
	/// High score digits filled by SplitHighScore, where i1h is the ones digit.
	/// </summary>
	public int i1h;
	public int i2h;
	public int i3h;
	public int i4h;
	/// <summary>
	/// Vertical offset added once to the object tagged "Player" when the countdown starts.
	/// </summary>
	public int upy;
	public int HighScore;
	public int currentscorei;
	/// <summary>
	/// Data sources read each frame: ints supplies the digits, currentscore.counter the score, and
	/// collided.collided switches between play and the end-of-game panel.
	/// </summary>
	public StringSplit ints;
	public ColliderBG currentscore;
	public PlayerCollider collided;

	public Texture eins;
	public Texture zwei;
	public Texture drei;
	public Texture vier;
	public Texture fuenf;
	public Texture sechs;
	public Texture sieben;
	public Texture acht;
	public Texture neun;
	public Texture null0;
	public Texture SecondTry; 
	public Texture Replay;
	public Texture Hintergrund;
	
	/// <summary>
	/// Chosen each frame by whichTexture, whichTextureHighScore and Countdown from the public digit
	/// textures. A digit outside 0–9 leaves the previous choice in place.
	/// </summary>
	private Texture einstellig;
	private Texture zweistellig;
	private Texture dreistellig;
	private Texture einstelligh;
	private Texture zweistelligh;
	private Texture dreistelligh;
	private Texture countdown;
	public Texture score;
	public Texture highscore;
	
	/// <summary>
	/// Every Rect here is overwritten each frame by FormRect, so any values set in the Inspector do
	/// not persist.
	/// </summary>
	public Rect EinStelleRect;
	public Rect ZweiStelleRect;
	public Rect ZweiStelleRect1;
	public Rect DreiStelleRect;
	public Rect DreiStelleRect1;
	public Rect DreiStelleRect2;
	public Rect VierStelleRect;
	public Rect ScoreRect;
	public Rect HighScoreRect;
	
	public Rect EinFinRect;
	public Rect ZweiFinRect;
	public Rect ZweiFinRect1;
	public Rect DreiFinRect;
	public Rect DreiFinRect1;
	public Rect DreiFinRect2;
	
	public Rect EinHighRect;
	public Rect ZweiHighRect;
	public Rect ZweiHighRect1;
	public Rect DreiHighRect;
	public Rect DreiHighRect1;
	public Rect DreiHighRect2;
	
	public Rect BackGround;
	
	/// <summary>
	/// The Klone rects are only used for hit tests in Touches, and the plain rects only for
	/// drawing.
	/// </summary>
	public Rect ReplayRect;
	public Rect ReplayRectKlone;
	
	public Rect SecondTryRect;
	public Rect SecondTryRectKlone;
	
	public Rect finishedRect;
	public Rect finishedRectKlone;
	 
	public bool pressedsecond;
	public bool pressedretry;
	public bool pressedretry1;
	
	public bool secondtryb;

	public float einskomma = 1.5f;

	/// <summary>
	/// Divisors of the screen size: size sets the digit cells, and sizeboards sets the label boards
	/// and the gap below the middle.
	/// </summary>
	public int size = 12;
	public int sizeboards = 15;

	public bool weiter;

	public bool weiter1;
	
	public bool abc;
	
	public bool used;

	/// <summary>
	/// Scene index that Update reloads when a replay button is held.
	/// </summary>
	public int level;

	public int secondtryint;

	/// <summary>
	/// One-shot latch so that the player is moved by upy only on the first Countdown frame.
	/// </summary>
	public bool xyz = true;

	public bool change;

	/// <summary>
	/// timef counts roughly real seconds of the frozen countdown. timef1 counts game seconds after
	/// play resumes, and timeb starts that second count.
	/// </summary>
	public float timef;
	public float timef1;
	public bool timeb;
	
	public bool asdf;
	public bool asdf1;

	public bool further;
	public bool used1;

	/// <summary>
	/// Used in Update to detect a frame where the counter rose after a second try.
	/// </summary>
	private int currentcounter;
	private int lastcounter;
	private int jk;

	public int j;

	void Start()
	{
	}

	/// <summary>
	/// Achievements and Scores run before getInt, so they see the score from the previous frame.
	/// </summary>
	void Update()
	{
		Achievements();

		if (used)
		{
			currentcounter = currentscore.counter;
			
			if (currentcounter > lastcounter)
			{
				further = true;
			}
			
			// lastcounter holds the previous frame's counter so the comparison above detects a rise,
			// not a level.
			lastcounter = currentcounter;
		}

		// Stored count of remaining second tries. Any positive value enables the Second Try hit
		// test through change.
		secondtryint = PlayerPrefs.GetInt("Second Try");

		
		if(secondtryint > 0)
		{
			change = true;
		}

		// asdf is raised once by a mouse press on Second Try, so the saved count drops by one per
		// use.
		if (asdf)
		{
			secondtryint--;
			asdf = false;

			PlayerPrefs.SetInt("Second Try", secondtryint);

		}

		if(pressedsecond)
		{
			abc=true;
		}

		// With timeScale at 1e-6, deltaTime shrinks by the same factor, so multiplying by 1e6
		// gives about real time. For example, a 1/60 s frame adds about 0.0167, so timef reaches 4
		// after about 4 seconds.
		if(abc&&weiter1 == false)
		{
			Time.timeScale = 0.000001f;
			timef += Time.deltaTime * 1000000f;
		}

		// Button input is only polled once the player has collided.
		if(collided.collided == true)
		{
			Touches();
		}

		// Scores can raise HighScore in memory, but getInt then reloads the stored value. During
		// play the shown high score therefore changes only after a collision saves it.
		Scores();

		getInt();
		SplitHighScore();
		whichTexture();
		whichTextureHighScore();
		Countdown();
		FormRect();

		// pressedretry stays true while the finger or mouse button is held on the button, so the
		// reload happens during the hold and not on release.
		if(pressedretry || pressedretry1)
		{
			Application.LoadLevel(level);
		}

	}



	/// <summary>
	/// Copies the saved high score, the four digits from ints and the live counter into local
	/// fields for this frame.
	/// </summary>
	void getInt()
	{
		HighScore = PlayerPrefs.GetInt("HighScore");
		
		i1 = ints.zahl1;
		i2 = ints.zahl2;
		i3 = ints.zahl3;
		i4 = ints.zahl4;

		currentscorei = currentscore.counter;


	}

	/// <summary>
	/// During play only the current score is drawn. After a collision the panel is drawn, unless
	/// further is set.
	/// </summary>
	void OnGUI()
	{

		GUI.depth = 0;

		if(collided.collided == false)
		{
			// The branches choose one, two or three digit cells. A score of 1000 or more matches
			// none of them, so no digits are drawn.
			if(currentscorei<10)
			{
				GUI.DrawTexture(EinStelleRect,einstellig);
			}
			if(currentscorei<100 && currentscorei > 9)
			{
				GUI.DrawTexture(ZweiStelleRect, zweistellig);
				GUI.DrawTexture(ZweiStelleRect1, einstellig);
			}
			if(currentscorei < 1000 && currentscorei > 99)
			{
				GUI.DrawTexture(DreiStelleRect, dreistellig);
				GUI.DrawTexture(DreiStelleRect1, zweistellig);
				GUI.DrawTexture(DreiStelleRect2, einstellig);
			}
		}

		if(collided.collided == true && further == false)
		{
			GUI.DrawTexture(BackGround, Hintergrund);

			GUI.DrawTexture(ScoreRect, score); 
			GUI.DrawTexture(HighScoreRect, highscore);
			
			// Before a second try the panel offers Replay and Second Try side by side. After one,
			// only a single Replay is offered, centred.
			if(used==false)
			{
				GUI.DrawTexture(ReplayRect, Replay); 
				GUI.DrawTexture(SecondTryRect, SecondTry);
			}
			else if(used==true)
			{
				GUI.DrawTexture(finishedRect, Replay);
			}

			if(currentscorei<10)
			{
				GUI.DrawTexture(EinFinRect,einstellig);
			}
			if(currentscorei<100 && currentscorei > 9)
			{
				GUI.DrawTexture(ZweiFinRect, zweistellig);
				GUI.DrawTexture(ZweiFinRect1, einstellig);
			}
			if(currentscorei < 1000 && currentscorei > 99)
			{
				GUI.DrawTexture(DreiFinRect, dreistellig);
				GUI.DrawTexture(DreiFinRect1, zweistellig);
				GUI.DrawTexture(DreiFinRect2, einstellig);
			}
			
			if(HighScore<10)
			{
				GUI.DrawTexture(EinHighRect,einstelligh);
			}
			if(HighScore<100 && HighScore > 9)
			{
				GUI.DrawTexture(ZweiHighRect, zweistelligh);
				GUI.DrawTexture(ZweiHighRect1, einstelligh);
			}
			if(HighScore < 1000 && HighScore > 99)
			{
				GUI.DrawTexture(DreiHighRect, dreistelligh);
				GUI.DrawTexture(DreiHighRect1, zweistelligh);
				GUI.DrawTexture(DreiHighRect2, einstelligh);
			}
			
			// The countdown digit shares the single-digit cell of the live score.
			if(abc == true && weiter1==false)
			{
				GUI.DrawTexture(EinStelleRect, countdown);
			}
			
			// Escape is only checked here, so it returns to "Startmenu" only while the panel is
			// showing.
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				Application.LoadLevel("Startmenu");
			}
		}
		else if(collided.collided == true && abc == true && weiter1==false)
		{
			GUI.DrawTexture(EinStelleRect, countdown);
		}
	}

	/// <summary>
	/// Screen sizes are ints, so every division truncates. At 1080x1920 with size 12, a cell is
	/// 90x160 at y 480. One digit sits at x 495, two digits at 450 and 540, and three at 360, 450
	/// and 540.
	/// </summary>
	void FormRect()
	{
		// The single digit is centred with half its width, width/size/2.
		EinStelleRect = new Rect(Screen.width/2-Screen.width/size/2,Screen.height/4,Screen.width/size,Screen.height/size);
		ZweiStelleRect = new Rect(Screen.width/2-(Screen.width/size),Screen.height/4,Screen.width/size,Screen.height/size);
		ZweiStelleRect1 = new Rect(Screen.width/2,Screen.height/4,Screen.width/size,Screen.height/size);
		DreiStelleRect = new Rect(Screen.width/2-(Screen.width/size)-(Screen.width/size),Screen.height/4,Screen.width/size,Screen.height/size);
		DreiStelleRect1 = new Rect(Screen.width/2-(Screen.width/size),Screen.height/4,Screen.width/size,Screen.height/size);
		DreiStelleRect2 = new Rect(Screen.width/2,Screen.height/4,Screen.width/size,Screen.height/size);
		// Width is four board units. With 1080 and sizeboards 15 that is 72*4 = 288, centred at x
		// 396.
		ScoreRect = new Rect((Screen.width-(Screen.width/sizeboards*4))/2,Screen.height/2-Screen.height/sizeboards-Screen.height/size,Screen.width/sizeboards*4,Screen.height/sizeboards);
		HighScoreRect = new Rect((Screen.width-(Screen.width/sizeboards*8))/2,Screen.height/2,Screen.width/sizeboards*8,Screen.height/sizeboards);

		EinFinRect = new Rect(Screen.width/2-Screen.width/size/2,Screen.height/2-Screen.height/size,Screen.width/size,Screen.height/size);
		ZweiFinRect = new Rect(Screen.width/2-(Screen.width/size),Screen.height/2-Screen.height/size,Screen.width/size,Screen.height/size);
		ZweiFinRect1 = new Rect(Screen.width/2,Screen.height/2-Screen.height/size,Screen.width/size,Screen.height/size);
		DreiFinRect = new Rect(Screen.width/2-(Screen.width/size)-(Screen.width/size),Screen.height/2-Screen.height/size,Screen.width/size,Screen.height/size);
		DreiFinRect1 = new Rect(Screen.width/2-(Screen.width/size),Screen.height/2-Screen.height/size,Screen.width/size,Screen.height/size);
		DreiFinRect2 = new Rect(Screen.width/2,Screen.height/2-Screen.height/size,Screen.width/size,Screen.height/size);

		EinHighRect = new Rect(Screen.width/2-Screen.width/size/2,Screen.height/2+Screen.height/sizeboards,Screen.width/size,Screen.height/size);
		ZweiHighRect = new Rect(Screen.width/2-(Screen.width/size),Screen.height/2+Screen.height/sizeboards,Screen.width/size,Screen.height/size);
		ZweiHighRect1 = new Rect(Screen.width/2,Screen.height/2+Screen.height/sizeboards,Screen.width/size,Screen.height/size);
		DreiHighRect = new Rect(Screen.width/2-(Screen.width/size)-(Screen.width/size),Screen.height/2+Screen.height/sizeboards,Screen.width/size,Screen.height/size);
		DreiHighRect1 = new Rect(Screen.width/2-(Screen.width/size),Screen.height/2+Screen.height/sizeboards,Screen.width/size,Screen.height/size);
		DreiHighRect2 = new Rect(Screen.width/2,Screen.height/2+Screen.height/sizeboards,Screen.width/size,Screen.height/size);

		BackGround = new Rect(0f,Screen.height/3,Screen.width,Screen.height/3);

		// GUI rects count y from the top, while touch and mouse positions count from the bottom.
		// At 1080x2160, Replay is drawn at y 1620–1800 from the top, which is 360–540 from the
		// bottom, the span ReplayRectKlone covers.
		ReplayRect = new Rect(Screen.width/16,(Screen.height/3)*2+(Screen.height/6)/2,(Screen.width/3),(Screen.width/6));
		ReplayRectKlone = new Rect(Screen.width/16,Screen.height/6,(Screen.width/3),(Screen.width/6));

		SecondTryRect = new Rect((Screen.width/2)+(Screen.width/16),(Screen.height/3)*2+(Screen.height/6)/2,(Screen.width/3),(Screen.width/6));
		SecondTryRectKlone = new Rect((Screen.width/2)+(Screen.width/16),Screen.height/6,(Screen.width/3),(Screen.width/6));

		finishedRect = new Rect((Screen.width/2)-(Screen.width/6),(Screen.height/3)*2+(Screen.height/6)/2,(Screen.width/3),(Screen.width/6));
		finishedRectKlone = new Rect((Screen.width/2)-(Screen.width/6),Screen.height/6,(Screen.width/3),(Screen.width/6));
	}

	/// <summary>
	/// Maps each current-score digit to its texture; only the values 0 to 9 match a branch.
	/// </summary>
	void whichTexture()
	{
		if(i1 == 1)
		{
			einstellig = eins; 
		}
		if(i1 == 2)
		{
			einstellig = zwei; 
		}
		if(i1 == 3)
		{
			einstellig = drei; 
		}
		if(i1 == 4)
		{
			einstellig = vier; 
		}
		if(i1 == 5)
		{
			einstellig = fuenf; 
		}
		if(i1 == 6)
		{
			einstellig = sechs; 
		}
		if(i1 == 7)
		{
			einstellig = sieben; 
		}
		if(i1 == 8)
		{
			einstellig = acht; 
		}
		if(i1 == 9)
		{
			einstellig = neun; 
		}
		if(i1 == 0)
		{
			einstellig = null0; 
		}
		
		if(i2 == 1)
		{
			zweistellig = eins; 
		}
		if(i2 == 2)
		{
			zweistellig = zwei; 
		}
		if(i2 == 3)
		{
			zweistellig = drei; 
		}
		if(i2 == 4)
		{
			zweistellig = vier; 
		}
		if(i2 == 5)
		{
			zweistellig = fuenf; 
		}
		if(i2 == 6)
		{
			zweistellig = sechs; 
		}
		if(i2 == 7)
		{
			zweistellig = sieben; 
		}
		if(i2 == 8)
		{
			zweistellig = acht; 
		}
		if(i2 == 9)
		{
			zweistellig = neun; 
		}
		if(i2 == 0)
		{
			zweistellig = null0; 
		}

		if(i3 == 1)
		{
			dreistellig = eins; 
		}
		if(i3 == 2)
		{
			dreistellig = zwei; 
		}
		if(i3 == 3)
		{
			dreistellig = drei; 
		}
		if(i3 == 4)
		{
			dreistellig = vier; 
		}
		if(i3 == 5)
		{
			dreistellig = fuenf; 
		}
		if(i3 == 6)
		{
			dreistellig = sechs; 
		}
		if(i3 == 7)
		{
			dreistellig = sieben; 
		}
		if(i3 == 8)
		{
			dreistellig = acht; 
		}
		if(i3 == 9)
		{
			dreistellig = neun; 
		}
		if(i3 == 0)
		{
			dreistellig = null0; 
		}

	}

	/// <summary>
	/// Does the same for the high score digits, using the same textures in separate fields.
	/// </summary>
	void whichTextureHighScore()
	{
		if(i1h == 1)
		{
			einstelligh = eins; 
		}
		if(i1h == 2)
		{
			einstelligh = zwei; 
		}
		if(i1h == 3)
		{
			einstelligh = drei; 
		}
		if(i1h == 4)
		{
			einstelligh = vier; 
		}
		if(i1h == 5)
		{
			einstelligh = fuenf; 
		}
		if(i1h == 6)
		{
			einstelligh = sechs; 
		}
		if(i1h == 7)
		{
			einstelligh = sieben; 
		}
		if(i1h == 8)
		{
			einstelligh = acht; 
		}
		if(i1h == 9)
		{
			einstelligh = neun; 
		}
		if(i1h == 0)
		{
			einstelligh = null0; 
		}
		
		if(i2h == 1)
		{
			zweistelligh = eins; 
		}
		if(i2h == 2)
		{
			zweistelligh = zwei; 
		}
		if(i2h == 3)
		{
			zweistelligh = drei; 
		}
		if(i2h == 4)
		{
			zweistelligh = vier; 
		}
		if(i2h == 5)
		{
			zweistelligh = fuenf; 
		}
		if(i2h == 6)
		{
			zweistelligh = sechs; 
		}
		if(i2h == 7)
		{
			zweistelligh = sieben; 
		}
		if(i2h == 8)
		{
			zweistelligh = acht; 
		}
		if(i2h == 9)
		{
			zweistelligh = neun; 
		}
		if(i2h == 0)
		{
			zweistelligh = null0; 
		}
		
		if(i3h == 1)
		{
			dreistelligh = eins; 
		}
		if(i3h == 2)
		{
			dreistelligh = zwei; 
		}
		if(i3h == 3)
		{
			dreistelligh = drei; 
		}
		if(i3h == 4)
		{
			dreistelligh = vier; 
		}
		if(i3h == 5)
		{
			dreistelligh = fuenf; 
		}
		if(i3h == 6)
		{
			dreistelligh = sechs; 
		}
		if(i3h == 7)
		{
			dreistelligh = sieben; 
		}
		if(i3h == 8)
		{
			dreistelligh = acht; 
		}
		if(i3h == 9)
		{
			dreistelligh = neun; 
		}
		if(i3h == 0)
		{
			dreistelligh = null0; 
		}

	}
	
	/// <summary>
	/// abc, once raised by a Second Try press, stays set, so this runs every later frame.
	/// </summary>
	void Countdown()
	{
		if(abc == true)
		{
			GameObject player = GameObject.FindWithTag("Player");
			if(xyz)
			{
				player.transform.position += new Vector3(0, upy, 0);
				xyz = false;
			}
			// The checks run in order, so the last threshold reached wins: 1 shows drei, 2 zwei
			// and 3 eins.
			if(timef >= 1f)
			{
				countdown= drei;
			}
			if(timef >= 2f)
			{
				countdown= zwei;
			}
			if(timef >= 3f)
			{
				countdown= eins;
			}
			// At 4, time is restored, the press flags are cleared, and used and used1 switch the
			// panel to the single Replay button.
			if(timef >= 4f)
			{
				weiter = true;
				weiter1 = true;
				pressedsecond = false;
				pressedretry = false;
				Time.timeScale = 1;
				used=true;
				used1=true;
				timeb = true;
			}
			// After 0.3 game seconds, further is cleared each frame. This runs after the counter
			// check in Update, so it overrides any rise seen in the same frame.
			if(timeb)
			{
				timef1+= Time.deltaTime;
				if(timef1>=0.3)
				{
					further=false;
				}
			}
		}

	}

	/// <summary>
	/// For 347: i4h = 0, i3h = 347 / 100 = 3, i2h = 47 / 10 = 4 and i1h = 7.
	/// </summary>
	void SplitHighScore()
	{
		i4h = HighScore / 1000;
		i3h = HighScore % 1000 / 100;
		i2h = HighScore % 1000 % 100 / 10;
		i1h = HighScore % 1000 % 100 % 10;
	}

	/// <summary>
	/// The &gt;= test lets an equal score count, so the high score is saved on every collision
	/// frame where the current score matches it.
	/// </summary>
	void Scores()
	{
		if(currentscorei >= HighScore)
		{
			HighScore = currentscorei;
			if(collided.collided)
			{
				PlayerPrefs.SetInt("HighScore", currentscorei);
			}
		}
	}

	/// <summary>
	/// Touch and mouse are both polled; a touch inside a button sets touched so the mouse branch
	/// does not clear the flag on the same frame.
	/// </summary>
	void Touches()
	{
		// The Retry hit test applies only until a second try has been used.
		if(used == false)
		{
			bool touched = false;

			for(int i = 0; i < Input.touchCount; i++)
			{
				if(ReplayRectKlone.Contains( Input.touches[i].position))
				{
					pressedretry=true;
					touched=true;
				}
			}

			if(Input.GetMouseButton(0) && ReplayRectKlone.Contains(Input.mousePosition))
			{
				pressedretry = true;
			}
			else if(touched == false)
			{
				pressedretry=false;
			}
		}

		// A touch or click on Second Try sets used, so the first block is skipped from the next
		// frame on.
		if(change)
		{
			bool touched = false;
			
			for(int i = 0; i < Input.touchCount; i++)
			{
				if(SecondTryRectKlone.Contains( Input.touches[i].position))
				{
					pressedsecond=true;
					touched=true;
					used = true;
				}
			}
			
			if(Input.GetMouseButton(0) && SecondTryRectKlone.Contains(Input.mousePosition))
			{
				pressedsecond = true;
				used = true;

				// asdf1 latches so that one held click spends only one stored try.
				if(asdf1==false)
				{
					asdf = true;
					asdf1 = true;
					further = true;
				}
			}
			else if(touched==false)
			{
				pressedsecond=false;
			}
		}

		// used1 is set only when the countdown ends, so this button works only after the continue
		// has finished.
		if(used == true && used1 == true)
		{
			bool touched = false;
			
			for(int i = 0; i < Input.touchCount; i++)
			{
				if(finishedRectKlone.Contains( Input.touches[i].position))
				{
					pressedretry1=true;
					touched=true;
				}
			}
			
			if(Input.GetMouseButton(0) && finishedRectKlone.Contains(Input.mousePosition))
			{
				pressedretry1 = true;
			}
			else if(touched==false)
			{
				pressedretry1=false;
			}
		}

	}

	/// <summary>
	/// The checks compare for equality, so each message is broadcast on every frame the score stays
	/// at that value, and SubmitScore is broadcast on every frame after a collision.
	/// </summary>
	void Achievements()
	{
		if(currentscorei == 30)
		{
			Messenger<string>.Broadcast("UnlockAchievement", "Get 30 points!");
		}
		
		if(currentscorei == 50)
		{
			Messenger<string>.Broadcast("UnlockAchievement", "Get 50 points!");
		}
		
		if(currentscorei == 100)
		{
			Messenger<string>.Broadcast("UnlockAchievement", "Get 100 points!");
		}

		if(currentscorei == 150)
		{
			Messenger<string>.Broadcast("UnlockAchievement", "Get 150 points!");
		}
		
		if(further == true)
		{
			Messenger<string>.Broadcast("UnlockAchievement", "Use 2. Try!");
		}

		if(collided.collided == true)
		{
			Messenger<int>.Broadcast("SubmitScore", currentscorei);
		}
	}
}
