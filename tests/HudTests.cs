/*
 * Checks the HUD scripts by setting Life and Ammo by hand and reading what the text, bar and image
 * components hold after a frame. Life stays within 0 to 100, with a default hit of 25. The timer
 * text counts down from the sum of its two tick settings. The bars place themselves linearly
 * between their limits, and the image colour shifts with life.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HudTests : SceneTest
{
	[Fact]
	public void LifeStopsAt0AndAtMaxLifeFillsAndTakesADefaultHitOf25 ()
	{
		Life life = Make ("Player").AddComponent<Life> ();
		// A hit of 30.9 takes 30 off the starting 100: the percentage reads 70, and the default
		// hit of 25 then leaves 45.
		life.reduce (30.9f);
		Assert.Equal (70, life.getPercentageFull ());
		life.reduce ();
		Assert.Equal (45, life.life);
		life.reduce (46);
		Assert.Equal (0, life.life);
		life.incress (60);
		Assert.Equal (60, life.life);
		life.incress (41);
		Assert.Equal (100, life.life);
		life.life = 10;
		life.fill ();
		Assert.Equal (100, life.life);
	}

	[Fact]
	public void AmmoShowsAsXAndTheCountAndTheTimerCountsDown ()
	{
		Ammo ammo = Make ("Player").AddComponent<Ammo> ();
		ammo.ammo = 7;
		AmmoUpdater ammoUpdater = Make ("Ammo Text").AddComponent<AmmoUpdater> ();
		ammoUpdater.ammo = ammo;
		ammoUpdater.text = ammoUpdater.gameObject.AddComponent<Text> ();
		TimerUpdate timer = Make ("Timer Text").AddComponent<TimerUpdate> ();
		timer.text = timer.gameObject.AddComponent<Text> ();
		timer.numberOfTicksTellLastEnemy = 100;
		timer.numberOfTicksPastEnemySpawn = 20;
		Run (1);
		Assert.Equal ("x7", ammoUpdater.text.text);
		// 100 + 20 ticks minus the one frame run gives "119"; two more frames give "117".
		Assert.Equal ("119", timer.text.text);
		ammo.ammo = 6;
		Run (2);
		Assert.Equal ("x6", ammoUpdater.text.text);
		Assert.Equal ("117", timer.text.text);
	}

	[Fact]
	public void LifeBarsMoveWithLifeAndTurnFromGreenThroughYellowToRed ()
	{
		Life life = Make ("Player").AddComponent<Life> ();
		LifeBarAdjuster lifeBar = Make ("Life Bar").AddComponent<LifeBarAdjuster> ();
		lifeBar.progressBar = lifeBar.gameObject;
		lifeBar.barData = life;
		lifeBar.minY = -100;
		lifeBar.maxY = 20;
		Image image = lifeBar.colorChangeImage = lifeBar.gameObject.AddComponent<Image> ();
		VerticalBarAduster verticalBar = Make ("Vertical Bar").AddComponent<VerticalBarAduster> ();
		verticalBar.progressBar = verticalBar.gameObject.AddComponent<Image> ();
		verticalBar.barData = life;
		verticalBar.minX = 10;
		verticalBar.maxX = 50;
		// Each life value is set and then one frame runs. At 50 the bar sits at -100 + 120 × 0.5 =
		// -40 and the vertical bar at 10 + 40 × 0.5 = 30. The colour goes from green at 100,
		// through yellow at 50, to red at 0.
		float[] barY = { 20, -40, -100 }, verticalBarX = { 50, 30, 10 }, red = { 0, 1, 1 }, green = { 1, 1, 0 };
		int[] lives = { 100, 50, 0 };
		for (int i = 0; i < lives.Length; i++) {
			life.life = lives [i];
			Run (1);
			Assert.Equal (barY [i], lifeBar.transform.localPosition.y, 0.0001f);
			Assert.Equal (verticalBarX [i], verticalBar.transform.localPosition.x, 0.0001f);
			Assert.Equal (red [i], image.color.r, 0.0001f);
			Assert.Equal (green [i], image.color.g, 0.0001f);
		}
		life.life = 75;
		Run (1);
		// At 75, halfway between green and yellow, red is 127/255 rather than 0.5, a whole step
		// out of 255.
		Assert.Equal (127 / 255f, image.color.r, 0.0001f);
		Assert.Equal (1, image.color.g, 0.0001f);
	}

	[Fact]
	public void TestBoundrysPrintsItsRenderersSize ()
	{
		GameObject obj = Make ("Box");
		obj.AddComponent<Renderer> ().bounds.size = new Vector3 (1, 2, 3);
		obj.AddComponent<TestBoundrys> ();
		string[] lines = Output (() => Run (1));
		// The first three lines give Y, X and Z in that order, each with the renderer's size on
		// that axis.
		Assert.Equal (new[] { "Debug-TestBoundrys Y: 2", "Debug-TestBoundrys X: 1", "Debug-TestBoundrys Z: 3" }, lines [0..3]);
	}
}
