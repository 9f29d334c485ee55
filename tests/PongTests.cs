/*
 * Plays the Pong level with scripted input lines and checks the printed log, the Ball and Paddle
 * components and PlayerPrefs. In the log each bracketed number is a frame: each input line makes
 * one frame, "wait n" makes n, and "show" prints the objects of the current frame. The frame
 * counts below follow this. Launch presses below the middle, and Score and Lose fire the ball's
 * triggers on the top and bottom zones.
 */
using System;
using UnityEngine;
using Xunit;

public class PongTests : Play
{
	const string Launch = "mouse 400 100";
	const string Score = "trigger Ball ScoreZone_Top";
	const string Lose = "trigger Ball ScoreZone_Bottom";

	[Fact]
	public void P1_PressBelowTheMiddleLaunchesTheBallAndMovesThePaddle()
	{
		// Velocity x is random but nonzero within ±5, while y is 5. The paddle ends at x -5/3,
		// compared to three decimals.
		var shown = Run("Pong", "mouse 300 100", "show");

		Assert.Contains("TouchToStart (0, 0, 0) renderer off", shown);
		var velocity = Find<Rigidbody2D>("Ball").velocity;
		Assert.Equal(5, velocity.y);
		Assert.InRange(velocity.x, -5, 5);
		Assert.NotEqual(0, velocity.x);
		Assert.Equal(-5f / 3, Find<Transform>("Paddle").position.x, 3);
	}

	[Fact]
	public void PressesAboveTheMiddleLaunchNothingAndThePaddleStaysOutsideItsRange()
	{
		// Both presses are above the middle, so TouchToStart stays on and neither the ball nor the
		// paddle moves, not even toward x 790.
		var shown = Run("Pong", "mouse 400 500", "", "mouse 790 500", "show");

		Assert.Contains("TouchToStart (0, 0, 0) renderer on", shown);
		Assert.Equal(0, Find<Rigidbody2D>("Ball").velocity.y);
		Assert.Equal(0, Find<Transform>("Paddle").position.x);
	}

	[Fact]
	public void P2_ScoringHidesTheBallAndRelaunchesItASecondLaterFaster()
	{
		// Launch is frame 1 and the score is frame 2, so "wait 59" ends on frame 61 with the ball
		// still hidden. The empty line makes frame 62, sixty frames after the score, when the ball
		// is back at 5 × 1.2 = 6.
		var shown = Run("Pong", Launch, Score, "show", "wait 59", "show", "", "show");

		Assert.Contains("[2] Audio: scored", shown);
		Assert.Contains("[2] Score (0, 4, 0) renderer on, text \"2\"", shown);
		Assert.Contains("[2] BestScore (0, 0.5, 0) renderer on, text \"2\"", shown);
		Assert.Contains("renderer off", Line(shown, "[61] Ball"));
		Assert.Contains("renderer on", Line(shown, "[62] Ball"));
		Assert.Equal(6, Find<Rigidbody2D>("Ball").velocity.y, 3);
		Assert.Equal(2, PlayerPrefs.GetInt("BestScore"));

		// The best score is read back when the game starts again.
		Assert.Contains("BestScore (0, 0.5, 0) renderer on, text \"2\"", Run("Pong", "", "show"));
	}

	[Fact]
	public void TheScoreDoublesAndEachScoreSpeedsTheBallUpByAFifth()
	{
		// Three scores give 2, 4 and 8, and the speed 5 × 1.2³ ≈ 8.64.
		var shown = Run("Pong", Launch, Score, Score, Score, "wait 60", "show");

		Assert.Contains("Score (0, 4, 0) renderer on, text \"8\"", shown);
		Assert.Equal(5 * 1.2f * 1.2f * 1.2f, Find<Rigidbody2D>("Ball").velocity.y, 3);
	}

	[Fact]
	public void OnlyNewBestsFrom64To2048UnlockAnAchievement()
	{
		// Twelve doublings end at 4096; the six unlocks are 64 up to 2048, one for each new best
		// from 2^6 to 2^11.
		var shown = Run("Pong", Launch, Repeat(Score, 12));

		Assert.Equal(6, Count(shown, "Achievement:"));
		Assert.Contains("Achievement: 64", shown);
		Assert.Contains("Achievement: 2048", shown);
		Assert.DoesNotContain("Achievement: 32", shown);
		Assert.DoesNotContain("Achievement: 4096", shown);

		// A score of 64 that is not a new best unlocks nothing.
		PlayerPrefs.SetInt("BestScore", 4096);
		Assert.DoesNotContain("Achievement:", Run("Pong", Launch, Repeat(Score, 6)));
	}

	[Fact]
	public void P3_ALostLifeRelaunchesTheBallASecondLater()
	{
		// The loss lands on frame 63 and the relaunch sixty frames later on frame 123, keeping the
		// raised speed of 6.
		var shown = Run("Pong", Launch, Score, "wait 60", Lose, "show", "wait 60", "show");

		Assert.Contains("[63] Audio: lose", shown);
		Assert.Contains("[63] Lives (-5, 4, 0) renderer on, text \"2\"", shown);
		Assert.Contains("renderer on", Line(shown, "[123] Ball"));
		Assert.Equal(6, Find<Rigidbody2D>("Ball").velocity.y, 3);
	}

	[Fact]
	public void TheLastLifeEndsTheGameAndTheBallStaysStopped()
	{
		// Three losses take the lives from 3 to 0, and the score 2 reaches the leaderboard exactly
		// once.
		var shown = Run("Pong", Launch, Score, "wait 60", Lose, "wait 60", Lose, "wait 60", Lose, "wait 120", "show");

		Assert.Contains("Main Camera (0, 0, -10) animator losermenu", shown);
		Assert.Contains("Lives (-5, 4, 0) renderer on, text \"0\"", shown);
		Assert.Contains("Tokens (5, 4, 0) renderer on, text \"0\"", shown);
		Assert.Equal(1, Count(shown, "Leaderboard: 2"));
		Assert.Contains("renderer off", Line(shown, "Ball"));
		Assert.Equal(0, Find<Rigidbody2D>("Ball").velocity.y);
	}

	[Fact]
	public void P4_AReleaseOnTryAgainStartsANewGame()
	{
		var shown = Run("Pong", Launch, Score, Lose, Lose, Lose, "mouse 400 420", "", "show");

		Assert.Contains("Main Camera (0, 0, -10) animator ingame", shown);
		Assert.Contains("Lives (-5, 4, 0) renderer on, text \"3\"", shown);
		Assert.Contains("Score (0, 4, 0) renderer on, text \"0\"", shown);
		Assert.Contains("BestScore (0, 0.5, 0) renderer on, text \"2\"", shown);
		Assert.Contains("TouchToStart (0, 0, 0) renderer on", shown);
	}

	[Fact]
	public void AReleaseOffTryAgainChangesNothing()
	{
		var shown = Run("Pong", Launch, Lose, Lose, Lose, "mouse 400 100", "", "mouse 100 420", "", "show");

		Assert.Contains("Main Camera (0, 0, -10) animator losermenu", shown);
		Assert.Contains("Lives (-5, 4, 0) renderer on, text \"0\"", shown);
	}

	[Fact]
	public void P5_TheWallPlaysItsSound()
	{
		Assert.Contains("[1] Audio: wallHit", Run("Pong", "collide Ball Wall_Left"));
	}

	[Fact]
	public void P6_TheBallIsRedWhileEnableRedBallIsEnabled()
	{
		var shown = Run("Pong", "", "show", (Action)(() => Find<EnableRedBall>("Ball").enabled = false), "", "show");

		Assert.Contains("colour RGBA(1, 0, 0, 1)", Line(shown, "[1] Ball"));
		Assert.Contains("colour RGBA(1, 1, 1, 1)", Line(shown, "[2] Ball"));
	}

	[Fact]
	public void P7_TheBackKeyQuits()
	{
		var shown = Run("Pong", "key Escape", "show");

		Assert.Contains("[1] Quit", shown);
		Assert.DoesNotContain("timeScale", shown);
	}
}
