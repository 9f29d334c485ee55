using UnityEngine;
using Xunit;

public class StartmenuTests : Play
{
	[Fact]
	public void R1_StartButtonLoadsRunner1()
	{
		var shown = Run("Startmenu", "mouse 60 531", "", "wait 3", "show");

		Assert.Contains("[2] LoadLevel 1", shown);
		Assert.Contains("Car (0, 0.3, 0)", shown);
		Assert.NotNull(GameObject.Find("Klon"));
	}
}
