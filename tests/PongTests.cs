using UnityEngine;
using Xunit;

public class PongTests : Play
{
	[Fact]
	public void P1_PressBelowTheMiddleLaunchesTheBallAndMovesThePaddle()
	{
		var shown = Run("Pong", "mouse 300 100", "show");

		Assert.Contains("TouchToStart (0, 0, 0) renderer off", shown);
		var velocity = Find<Rigidbody2D>("Ball").velocity;
		Assert.Equal(5, velocity.y);
		Assert.InRange(velocity.x, -5, 5);
		Assert.NotEqual(0, velocity.x);
		Assert.Equal(-5f / 3, Find<Transform>("Paddle").position.x, 3);
	}
}
