/*
 * Plays the Runner1 and Runner2 levels with scripted input and checks the car, the Klon, spawned
 * sections, scoring, the crash and pause screens and the second try through the printed log, found
 * components and PlayerPrefs. Pass fires the score sensor's trigger on an obstacle and Crash fires
 * the car's. SetScore sets the sensor's counter between two frames. The first input line is frame
 * 1 and "wait n" adds n frames. Mouse y counts from the bottom and GUI rects count from the top of
 * a 600-pixel-high screen, so a press at y 150 hits a button drawn at y 450.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RunnerTests : Play
{
	const string Pass = "trigger ScoreSensor Obstacle(Clone)";
	const string Crash = "trigger Car Obstacle(Clone)";

	[Fact]
	public void R2_TheCarDrivesSixUnitsASecondAndTheCameraFollows()
	{
		// Sixty frames move the car to y 6, a tenth of a unit each frame at speed 6. The camera is
		// expected at 10, written as 6 + 5 - 1.
		Run("Runner1", "wait 60");

		Assert.Equal(6, Find<Transform>("Car").position.y, 3);
		Assert.Equal(6 + 5 - 1, Find<Transform>("Main Camera").position.y, 3);
	}

	[Fact]
	public void TheSpeedStepsUpOnceTheScoreReaches50()
	{
		// Every second pass scores, so 98 passes give 49 and leave the speed at 6, while 100
		// passes give 50 and raise it to 7.
		Run("Runner1", "", Repeat(Pass, 98), "");
		Assert.Equal(6, Find<Runner.Autowalk>("Car").speed);

		Run("Runner1", "", Repeat(Pass, 100), "");
		Assert.Equal(7, Find<Runner.Autowalk>("Car").speed);
	}

	[Fact]
	public void R3_KeysAndScreenHalvesMoveTheCarAndTheKlonOppositeLanes()
	{
		// The Klon mirrors the car about x 6: car 2 gives Klon 4, and in the second run car -2
		// gives Klon 8.
		Run("Runner1", "", "key RightArrow");
		Assert.Equal(2, Find<Transform>("Car").position.x);
		Assert.Equal(4, Find<Transform>("Klon").position.x);

		Run("Runner1", "", "mouse 200 300", "", "touch 200 300");
		Assert.Equal(-2, Find<Transform>("Car").position.x);
		Assert.Equal(8, Find<Transform>("Klon").position.x);
	}

	[Fact]
	public void APressMovesOneLaneAndNoneAfterACrash()
	{
		Run("Runner1", "", "mouse 600 300", "mouse 600 300", "mouse 600 300");
		Assert.Equal(2, Find<Transform>("Car").position.x);

		// After the crash, no press, touch or arrow key moves the car from 0 or the Klon from 6.
		Run("Runner1", "", Crash, "mouse 600 300", "", "touch 200 300", "key RightArrow");
		Assert.Equal(0, Find<Transform>("Car").position.x);
		Assert.Equal(6, Find<Transform>("Klon").position.x);
	}

	[Fact]
	public void R4_TenStartSectionsThenTheEndlessOnesAndCounterDamagesTheCar()
	{
		Run("Runner1", "", "", "trigger Section(Clone) Car");
		Assert.Equal(10, Sections());
		Assert.Equal(1, Find<Runner.Random_Prefabs>("Car").generated);

		// Ten passes, a score of 5, keep the ten start sections; twelve passes, a score of 6, plus
		// 30 frames bring ten more.
		Run("Runner1", "", Repeat(Pass, 10), "");
		Assert.Equal(10, Sections());
		Run("Runner1", "", Repeat(Pass, 12), "", "wait 30");
		Assert.Equal(20, Sections());
	}

	[Fact]
	public void R5_EverySecondPassScoresAndTheScoreIsDrawnInDigits()
	{
		var shown = Run("Runner1", "", Pass, "show", Pass, "show");

		Assert.Equal("0", Digits(shown, 2));
		Assert.Equal("1", Digits(shown, 3));
		Assert.Equal(1, Find<ColliderBG>("ScoreSensor").counter);
	}

	[Fact]
	public void ScoresOfOneTwoAndThreeDigitsDrawThatManyDigits()
	{
		var shown = Run("Runner1", "", SetScore(42), "", "show", SetScore(907), "", "show", SetScore(1000), "", "show");

		Assert.Equal("42", Digits(shown, 2));
		Assert.Equal("907", Digits(shown, 3));
		Assert.Equal("", Digits(shown, 4));
	}

	[Fact]
	public void R6_ACrashStopsTimeAndShowsThePanelWithTheScores()
	{
		// The passes fill frames 2 to 7 for a score of 3, and the crash comes in frame 8. The two
		// digit 3s are the ones drawn at y 250 and y 340.
		var shown = Run("Runner1", "", Repeat(Pass, 6), Crash, "show");

		Assert.Contains("[8] Collided", shown);
		Assert.Contains("[8] Audio: crash", shown);
		Assert.Contains("[8] Leaderboard: 3", shown);
		Assert.Contains("GUI DrawTexture crash background (0, 200, 800, 200)", shown);
		Assert.Contains("GUI DrawTexture replay (50, 450, 266, 133)", shown);
		Assert.Contains("GUI DrawTexture second try (450, 450, 266, 133)", shown);
		Assert.Contains("GUI DrawTexture 3 (367, 250, 66, 50)", shown);
		Assert.Contains("GUI DrawTexture 3 (367, 340, 66, 50)", shown);
		Assert.Contains("GUI Label \"Second Tries: 0\"", shown);
		Assert.Contains("[8] timeScale 0", shown);
	}

	[Fact]
	public void TheHighScoreIsStoredOnlyAfterACrash()
	{
		Run("Runner1", "", Repeat(Pass, 6), "");
		Assert.Equal(0, PlayerPrefs.GetInt("HighScore"));

		Run("Runner1", "", Repeat(Pass, 6), Crash);
		Assert.Equal(3, PlayerPrefs.GetInt("HighScore"));
	}

	[Fact]
	public void AchievementsAt30_50_100And150Points()
	{
		var shown = Run("Runner1", "", SetScore(30), "", "", SetScore(50), "", SetScore(100), "", SetScore(150), "", SetScore(151), "");

		Assert.Equal(1, Count(shown, "Achievement: Get 30 points!"));
		Assert.Contains("Achievement: Get 50 points!", shown);
		Assert.Contains("Achievement: Get 100 points!", shown);
		Assert.Contains("Achievement: Get 150 points!", shown);
		Assert.Equal(4, Count(shown, "Achievement:"));
	}

	[Fact]
	public void R7_ReplayReloadsTheLevelAndEscapeGoesBackToTheMenu()
	{
		// After the crash in frame 2, the press on replay in frame 3 reloads level 1. Escape
		// instead loads the start menu, whose Garage then exists.
		Assert.Contains("[3] LoadLevel 1", Run("Runner1", "", Crash, "mouse 100 150"));

		var shown = Run("Runner1", "", Crash, "key Escape", "");
		Assert.Contains("[3] LoadLevel Startmenu", shown);
		Assert.NotNull(GameObject.Find("Garage"));
	}

	[Fact]
	public void R8_WithoutAStoredSecondTryItsButtonDoesNothing()
	{
		var shown = Run("Runner1", "", Crash, "mouse 550 150", "", "wait 300", "show");

		Assert.True(Find<PlayerCollider>("Car").collided);
		Assert.Contains("GUI DrawTexture second try", shown);
		Assert.Equal(0, PlayerPrefs.GetInt("Second Try"));
	}

	[Fact]
	public void R8_AStoredSecondTryCountsDownLiftsTheCarAndResumes()
	{
		PlayerPrefs.SetInt("Second Try", 2);
		// The crash is frame 2, the press frame 3 and the release frame 4. The countdown then
		// draws 3 at frame 74, 2 at 134 and 1 at 194, sixty frames apart. At 194 the car sits at y
		// 3.1 with time at 1E-06, and time is back to 1 at 254. The next crash is frame 285, the
		// press at 100 150 on frame 286 finds no button, and the centre press on frame 288
		// reloads.
		var shown = Run("Runner1", "", Crash, "show", "mouse 550 150", "", "wait 70", "show", "wait 60", "show", "wait 60", "show",
			"wait 60", "show", "wait 30", Crash, "show", "mouse 100 150", "", "mouse 400 150");

		Assert.Contains("[2] GUI Label \"Second Tries: 2\"", shown);
		Assert.Equal(1, PlayerPrefs.GetInt("Second Try"));
		Assert.Contains("Achievement: Use 2. Try!", shown);
		Assert.Equal("3", Digits(shown, 74));
		Assert.Equal("2", Digits(shown, 134));
		Assert.Equal("1", Digits(shown, 194));
		Assert.Contains("[194] Car (0, 3.1, 0)", shown);
		Assert.Contains("[194] timeScale 1E-06", shown);
		Assert.Contains("[254] timeScale 1", shown);
		// After the next crash only the centre restart button is left.
		Assert.Contains("[285] GUI DrawTexture replay (267, 450, 266, 133)", shown);
		Assert.DoesNotContain("[285] GUI DrawTexture second try", shown);
		Assert.DoesNotContain("[286] LoadLevel", shown);
		Assert.Contains("[288] LoadLevel 1", shown);
	}

	[Fact]
	public void R9_Runner2ShowsItsScoreTextsAfterACrash()
	{
		// Passes fill frames 2 to 5 for a score of 2, and the crash lands on frame 61 after 55
		// waited frames.
		var shown = Run("Runner2", "", Repeat(Pass, 4), "wait 55", Crash, "show", "", "");

		Assert.Contains("[61] GUI Label \"Current Score: 2\\nHighScore: 2\" (160, 284, 80, 60)", shown);
		Assert.Contains("[61] GUI Label \"Current Score:2\" (320, 260, 160, 30)", shown);
		Assert.Contains("[61] GUI Label \"High Score:2\" (320, 310, 160, 30)", shown);
		Assert.Contains("[61] GUI DrawTexture score background (0, 0, 800, 800)", shown);
		Assert.Contains("[61] GUI DrawTexture high score background (1, 1, 400, 300)", shown);
		Assert.Contains("[61] GUI Label \"100\" (0, 0, 400, 20)", shown);
		Assert.Contains("[61] GUI Label \"Second Tries: 0\" (0, 584, 10000, 10000)", shown);
		Assert.Equal(2, Find<Score>("ScoreTexts").scorecount);
		Assert.Equal(-3, PlayerPrefs.GetInt("Second Try"));

		// A stored best score survives a lower run.
		PlayerPrefs.SetInt("HighScore", 20);
		Assert.Contains("[2] GUI Label \"High Score:20\"", Run("Runner2", "", Crash, "show", ""));
		Assert.Equal(20, PlayerPrefs.GetInt("HighScore"));
	}

	[Fact]
	public void R10_HoldingTheDeathScreenReloadsRunner2AndEscapeLoadsItsLevel()
	{
		// The death screen is drawn in frame 2, the press comes in frame 3, and level 2 loads in
		// frame 4.
		var shown = Run("Runner2", "", Crash, "show", "mouse 400 300", "");
		Assert.Contains("[2] GUI DrawTexture death screen (200, 200, 400, 200)", shown);
		Assert.Contains("[4] LoadLevel 2", shown);

		Assert.Contains("[3] LoadLevel 0", Run("Runner2", "", Crash, "key Escape"));
	}

	[Fact]
	public void R11_EscapeAndThePauseButtonTogglePauseAndClickLogsThePress()
	{
		// Escape pauses in frame 2 and the empty frame 3 keeps time at 0. The pause button at 760
		// 560 is pressed in frames 4, 5 and 6, giving three downs and a single click.
		var shown = Run("Runner1", "", "key Escape", "", "show", "mouse 760 560", "mouse 760 560", "show", "mouse 760 560", "show", "");

		// The pause holds while the car is alive.
		Assert.Contains("[3] timeScale 0", shown);
		Assert.Equal(1, Count(shown, "On Click"));
		Assert.Equal(3, Count(shown, "On Down"));
		// A held button toggles on every frame.
		Assert.Contains("[5] timeScale 1", shown);
		Assert.Contains("[6] timeScale 0", shown);
	}

	[Fact]
	public void R11_SpacePausesRunner2AndShowsTheScores()
	{
		var shown = Run("Runner2", "", Repeat(Pass, 6), "key Space", "show");

		Assert.Contains("[8] GUI Label \"3\" (400, 260, 160, 30)", shown);
		Assert.Contains("[8] GUI Label \"3\" (400, 310, 160, 30)", shown);
		Assert.Contains("[8] timeScale 0", shown);
	}

	[Fact]
	public void R12_TheMenuButtonLoadsTheStartMenu()
	{
		var shown = Run("Runner1", "", "show", "mouse 40 560", "");

		Assert.Contains("[1] GUI DrawTexture menu (0, 0, 80, 80)", shown);
		Assert.Contains("[3] LoadLevel 0", shown);
	}

	[Fact]
	public void R13_TheFinishLoadsRunner2()
	{
		Assert.Contains("[2] LoadLevel 2", Run("Runner1", "", "trigger Finish Car", ""));
		Assert.NotNull(GameObject.Find("SterbeScreen"));
	}

	[Fact]
	public void R14_TheCarPlaysTheStoredChoiceAndTheBackgroundMovesThroughItsCells()
	{
		// Cars 3 selects the green car. Over 60 frames its texture steps from 1 to 2, and the road
		// sheet offset moves from (0, 0.75) to (0.5, 0.75).
		PlayerPrefs.SetInt("Cars", 3);
		var shown = Run("Runner1", "", "show", "wait 60", "show");

		Assert.Contains("texture green car 1", Line(shown, "[1] Car"));
		Assert.Contains("texture green car 2", Line(shown, "[61] Car"));
		Assert.Contains("[1] Background (0, 0, 0) renderer on texture road sheet offset (0, 0.75)", shown);
		Assert.Contains("[61] Background (0, 0, 0) renderer on texture road sheet offset (0.5, 0.75)", shown);
	}

	[Fact]
	public void R18_GameServicesPrintEachAchievementAndEachNewBestOnce()
	{
		var shown = Run("Runner1", "", SetScore(30), "", "", Crash, "wait 5", SetScore(40), "", "");

		Assert.Equal(1, Count(shown, "Achievement: Get 30 points!"));
		Assert.Equal(1, Count(shown, "Leaderboard: 30"));
		Assert.Equal(1, Count(shown, "Leaderboard: 40"));
	}

	static int Sections()
	{
		return GameObject.FindGameObjectsWithTag("Gegner").Length
			+ GameObject.FindGameObjectsWithTag("Untagged").Count(o => o.name == "Section(Clone)");
	}

	// The digit textures drawn in that frame.
	static string Digits(string shown, int frame)
	{
		// Concatenates, in printed order, every single-digit texture drawn in the given frame, so
		// 42 gives "42" and no digit gives "".
		return string.Concat(Regex.Matches(shown, @"\[" + frame + @"\] GUI DrawTexture (\d) ").Select(m => m.Groups[1].Value));
	}

	static Action SetScore(int score)
	{
		// Gives an action for the step list that sets the sensor's counter directly, without
		// passes.
		return () => Find<ColliderBG>("ScoreSensor").counter = score;
	}
}
