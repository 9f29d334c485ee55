/*
 * Plays one ball round: a trigger hit on ScoreZone_Top doubles the score and speeds the ball up,
 * and any other trigger costs a life. State goes out as int and plain broadcasts, and the
 * ResetGame message runs Reset. After each hit the ball is hidden and then relaunched from its
 * start position one second later. The last lost life spends a token and stops the ball.
 */
using UnityEngine;

public class Ball : MonoBehaviour {
	public float startSpeed;
	
	public int Score;
	public int BestScore;
	public int Lives;
	public AudioClip wallHitSound;
	public AudioClip scoredSound;
	public AudioClip loseSound;
	private float currentSpeed;
	private Vector3 startPosition;
	private bool started;
	
	void OnEnable()
	{
		Messenger.AddListener("ResetGame", Reset);
		Purchases.OnPurchased += TokensUpdated;
	}
	void OnDisable()
	{
		Messenger.RemoveListener("ResetGame", Reset);
		Purchases.OnPurchased -= TokensUpdated;
	}

	void Start () {
		startPosition = transform.position;
		
		Reset();
	}
	
	void OnTriggerEnter2D (Collider2D other) {
		Debug.Log("OnTriggerEnter: " + other.name);
		
		GetComponent<Renderer>().enabled = false;
		
		if(other.name == "ScoreZone_Top")
		{
			audio.PlayOneShot(scoredSound);
			
			// Speed grows by a factor of 1.2 per scored hit and is used at the next relaunch, e.g.
			// 5 becomes 6, then 7.2.
			currentSpeed *= 1.2f;
			// Score doubles from a seed of 2: 0, 2, 4, 8 and so on.
			if(Score == 0)
			{
				Score = 2;
			}
			else
			{
				Score *= 2;
			}
			Messenger<int>.Broadcast("ScoreUpdated", Score);
			if(Score > BestScore)
			{
				BestScore = Score;
				PlayerPrefs.SetInt("BestScore", BestScore);
				Messenger<int>.Broadcast("BestScoreUpdated", Score);
				// Only a new best from 64 through 2048 sends its score as the achievement id.
				if(Score >= 64 && Score <= 2048)
				{
					Messenger<string>.Broadcast("UnlockAchievement", Score.ToString());
				}
			}
				
			Invoke("ResetBallPosition", 1f);
		} else {
			audio.PlayOneShot(loseSound);
			
			Lives--;
			Messenger<int>.Broadcast("LivesUpdated", Lives);
			if(Lives <= 0)
			{
				Products.DecrementVirtualCurrency("Tokens");
				TokensUpdated();
				Messenger.Broadcast("GameLost");
				Messenger<int>.Broadcast("SubmitScore", Score);
				rigidbody2D.velocity = Vector2.zero;
			}
			else
			{
				Invoke("ResetBallPosition", 1f);
			}
		}
	}
	
	private void TokensUpdated()
	{
		Messenger<int>.Broadcast("TokensUpdated", Products.GetVirtualCurrency("Tokens"));
	}
	
	void OnCollisionEnter2D (Collision2D coll) {
		audio.PlayOneShot(wallHitSound);
	}
	
	void Update () {
		if(started)
			return;
		
		if(Input.GetMouseButtonDown(0))
		{
			// Clicks in the upper half of the world (y above 0) do not start the round.
			if(Camera.main.ScreenToWorldPoint(Input.mousePosition).y > 0)
				return;
			
			started = true;
			Messenger.Broadcast("GameStarted");
			ResetBallPosition();
		}
	}
	
	private void Reset()
	{
		started = false;
		rigidbody2D.velocity = Vector2.zero;
		currentSpeed = startSpeed;
		Lives = 3;
		Score = 0;
		BestScore = PlayerPrefs.GetInt("BestScore");
		
		Messenger<int>.Broadcast("LivesUpdated", Lives);
		Messenger<int>.Broadcast("ScoreUpdated", Score);
		Messenger<int>.Broadcast("BestScoreUpdated", BestScore);
		Messenger<int>.Broadcast("TokensUpdated", Products.GetVirtualCurrency("Tokens"));
		
		ResetBallPosition();
	}
	
	private void ResetBallPosition()
	{
		transform.position = startPosition;
		
		GetComponent<Renderer>().enabled = true;
		
		// Before the start click the ball is only placed and shown; the launch velocity is
		// currentSpeed upward plus a random sideways part of up to the same size.
		if(started)
			rigidbody2D.velocity = Vector2.up * currentSpeed + Vector2.right * Random.Range(-1.0f, 1.0f) * currentSpeed;
	}
}
