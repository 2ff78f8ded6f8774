/*
 * Drives the level through Level.Main, which reloads the scene from Build and runs its frame:axis
 * pairs, and Level.Run, which steps more frames, then checks the player, camera, score text and
 * logged lines. Console output goes to a StringWriter, so Debug.Log and Run's state lines can be
 * searched.
 */
using System.IO;
using UnityEngine;
using Xunit;

// Plays the level as the start makes it; one class, as the engine's state is shared
public class LevelTests {
	StringWriter Log = new();
	public LevelTests() { System.Console.SetOut(Log); }
	static Vector3 P => Level.Player.position;

	[Fact] public void RunStartsAfterTwoSeconds() {
		Level.Main("100:0");
		Assert.Equal(0, P.z);
		Level.Run(10, 0);
		Assert.Equal(6, Level.Player.velocity.z, 3);
		// Time is static and shared by later tests, so deltaTime is restored right after these 55
		// frames, which span 2.2 seconds.
		Time.deltaTime = 0.04f;
		Level.Main("55:0");
		Time.deltaTime = 0.02f;
		Assert.Equal(6, Level.Player.velocity.z, 3);
	}

	[Fact] public void SteersOnlyOnFullAxis() {
		Level.Main("120:0.5");
		Assert.Equal(0, P.x);
		Level.Run(1, 1);
		Assert.True(P.x > 0);
		Level.Run(2, -1);
		Assert.True(Level.Player.velocity.x < 0);
	}

	[Fact] public void ScoreIsTenthOfDistance() {
		Level.Main("150:0");
		Assert.Equal("2", Level.Text.text);
	}

	[Fact] public void CameraKeepsOffset() {
		Level.Main("150:0");
		Assert.Equal(P + Level.Cam.Offset, Level.Cam.transform.position);
	}

	[Fact] public void ObstacleEndsGameOnceAndReloads() {
		Level.Main("200:0");
		Component.FindObjectOfType<GameManager>().GameOver();
		Level.Run(50, 0);
		// Step stops the player one unit before a block: 50 - 1 = 49.
		Assert.Equal(49, P.z);
		Assert.Equal("Game Over", Level.Text.text);
		var lines = Log.ToString().Split('\n');
		Assert.Contains("You Lose !", lines);
		Assert.Single(lines, "Game Over !");
		Level.Run(50, 0);
		// Build's start position returns once the scene reloads.
		Assert.Equal(new Vector3(0, 1, 0), P);
	}

	[Fact] public void FallEndsGame() {
		Level.Main("101:0", "3:1", "60:0");
		Assert.Equal("Game Over", Level.Text.text);
		Assert.Contains("Game Over !", Log.ToString());
	}

	[Fact] public void FinishWinsAndStays() {
		Level.Main("101:0", "1:1", "5:0", "1:-1", "150:0");
		var player = Level.Player;
		Level.Run(200, 0);
		Assert.Same(player, Level.Player);
		// The finish block sits at z 100, so the player stops at 99.
		Assert.Equal(99, P.z);
		Assert.Equal("You Win !", Level.Text.text);
		Assert.Contains("You Win !", Log.ToString());
	}
}
