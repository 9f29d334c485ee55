/*
 * Plays the start menu with scripted input and checks which level loads, the stored car choice and
 * unlocks, ad removal, wiping of the prefs and the click rules of its buttons. Mouse y counts from
 * the bottom and GUI rects from the top, so Red at y 500 lands in the red car drawn from y 75 to
 * 175.
 */
using System;
using UnityEngine;
using Xunit;

public class StartmenuTests : Play
{
	const string Red = "mouse 350 500";
	const string Blue = "mouse 400 280";
	const string Green = "mouse 400 180";

	[Fact]
	public void R1_StartButtonLoadsRunner1()
	{
		// Level 1 loads in frame 2, after the press in frame 1. Three frames later the car has
		// driven 0.3, a tenth of a unit a frame.
		var shown = Run("Startmenu", "mouse 60 531", "", "wait 3", "show");

		Assert.Contains("[2] LoadLevel 1", shown);
		Assert.Contains("Car (0, 0.3, 0)", shown);
		Assert.NotNull(GameObject.Find("Klon"));
	}

	[Fact]
	public void R15_TheGarageStoresRedAndNotTheLockedCars()
	{
		// Blue and green are locked, so Cars stays 0 and no red or green car texture is drawn
		// until red is pressed.
		var shown = Run("Startmenu", Blue, "", Green, "", "show");
		Assert.Equal(0, PlayerPrefs.GetInt("Cars"));
		Assert.Contains("GUI DrawTexture blue car (300, 250, 200, 100)", shown);
		Assert.DoesNotContain("red car", shown);
		Assert.DoesNotContain("green car", shown);

		Run("Startmenu", Red);
		Assert.Equal(1, PlayerPrefs.GetInt("Cars"));
	}

	[Fact]
	public void ACarUnlocksAt100AndGreenWinsWhenSeveralAreHeld()
	{
		PlayerPrefs.SetInt("BlueCar", 99);
		Run("Startmenu", Blue);
		Assert.Equal(0, PlayerPrefs.GetInt("Cars"));

		PlayerPrefs.SetInt("BlueCar", 100);
		Run("Startmenu", Blue);
		Assert.Equal(2, PlayerPrefs.GetInt("Cars"));

		PlayerPrefs.SetInt("GreenCar", 100);
		// One touch with three points presses red, blue and green together. With blue and green
		// unlocked, Cars ends at 3.
		var shown = Run("Startmenu", "touch 350 500 400 280 400 180", "show");
		Assert.Equal(3, PlayerPrefs.GetInt("Cars"));
		Assert.Contains("GUI DrawTexture red car (300, 75, 200, 100)", shown);
		Assert.Contains("GUI DrawTexture green car (300, 375, 200, 100)", shown);
	}

	[Fact]
	public void R16_FreischaltenStoresOneKeyAfter100Frames()
	{
		Action unlock = () => Find<Freischalten>("Freischalten").green = Find<Freischalten>("Freischalten").blue = true;
		Action none = () => Assert.Equal(0, PlayerPrefs.GetInt("GreenCar"));

		// The flags are set before frame 1. GreenCar is still 0 after frame 99 and reads 100 at
		// the end, while BlueCar stays 0.
		Run("Startmenu", unlock, "wait 99", none, "", "wait 100");

		Assert.Equal(100, PlayerPrefs.GetInt("GreenCar"));
		Assert.Equal(0, PlayerPrefs.GetInt("BlueCar"));
	}

	[Fact]
	public void R16_RemoveAdsHidesTheBannerAndDeleteAllWipesThePrefs()
	{
		Assert.Contains("GUI DrawTexture banner", Run("Startmenu", "", "show"));

		PlayerPrefs.SetInt("RemoveAds", 100);
		Assert.DoesNotContain("banner", Run("Startmenu", "", "show"));
		Assert.Null(GameObject.Find("Ads"));

		Run("Startmenu", "", (Action)(() => Find<DeleteAll>("DeleteAll").deleteall = true), "");
		Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds"));
	}

	[Fact]
	public void R17_TheTouchButtonAndGUIElementeClickOncePerPress()
	{
		// Holding 80 120 for two frames and then for one frame gives two clicks. The two frames at
		// 740 460 give two downs and one click, and 100 400 hits nothing.
		var shown = Run("Startmenu", "mouse 80 120", "mouse 80 120", "", "mouse 80 120", "", "mouse 100 400", "", "mouse 740 460", "mouse 740 460", "", "show");

		Assert.Equal(2, Count(shown, "Touch button clicked"));
		Assert.Equal(1, Count(shown, "GUIElemente clicked"));
		Assert.Equal(2, Count(shown, "GUIElemente down"));
		Assert.Contains("GUI DrawTexture banner (240, 550, 320, 50)", shown);
		Assert.Contains("GUI DrawTexture touch button (40, 440, 80, 80)", shown);

		// A held press on a Touch button in the right half clicks once; GUIElemente needs no OnDown.
		shown = Run("Startmenu", (Action)(() => { Find<Touch>("TouchButton").X = 500; Find<Runner.GUIElemente>("GUIElemente").OnDown = null; }),
			Repeat("mouse 540 120", 3), "mouse 740 460");
		Assert.Equal(1, Count(shown, "Touch button clicked"));
		Assert.Contains("GUIElemente clicked", shown);
		Assert.DoesNotContain("Exception", shown);
	}

	[Fact]
	public void ANonPressableGUIElementeCallsNothing()
	{
		var shown = Run("Startmenu", (Action)(() => Find<Runner.GUIElemente>("GUIElemente").pressable = false), "mouse 740 460", "mouse 740 460", "show");

		Assert.DoesNotContain("GUIElemente", shown);
		Assert.Contains("GUI DrawTexture elemente button (700, 100, 80, 80)", shown);
	}

	[Fact]
	public void R17_TouchHalfAndHitTestAnswerTheirPresses()
	{
		Action held = () => Assert.True(Find<Runner.TouchHalf>("HalfButton").pressed);
		// HalfButton stays pressed while the touch lasts and is released by the empty frame. The
		// press at 700 120 in frame 4 is answered in frame 5.
		var shown = Run("Startmenu", "touch 100 300", held, "", "touch 100 300", "mouse 700 120", "");

		Assert.Equal(2, Count(shown, "PRessed"));
		Assert.False(Find<Runner.TouchHalf>("HalfButton").pressed);
		Assert.Contains("[5] test", shown);
		Assert.Contains("[5] Pressed", shown);
	}
}
