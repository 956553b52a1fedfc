/*
 * Runs the whole program for level 1 and checks its printed frame status lines: without input,
 * passing enemies lower life and the game ends in GameOver.
 */
using System.Linq;
using Xunit;

public class StartTests : SceneTest
{
	[Fact]
	public void Level1IsLostToPassingEnemiesAndAShotEnemyDoesNoDamage ()
	{
		string[] lines = Output (() => Program.Main (new[] { "1" }));
		Assert.Contains ("frame 300: ammo x100, timer 1500, life 75, enemies 3", lines);
		// The last non-empty line is taken because the split leaves an empty element after the
		// final newline.
		Assert.Equal ("GameOver", lines.Last (line => line != ""));

		// With the extra argument one shot is spent, as ammo x99 shows, and life stays at 100
		// through frame 300.
		lines = Output (() => Program.Main (new[] { "1", "200:-0.075,0.2" }));
		Assert.Contains ("frame 210: ammo x99, timer 1590, life 100, enemies 1", lines);
		Assert.Contains ("frame 300: ammo x99, timer 1500, life 100, enemies 3", lines);
	}
}
