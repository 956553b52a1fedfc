/*
 * Checks the level plumbing one part at a time: the map's buttons, each level's settings class,
 * the enemy and fruit schemas walked tick by tick, the win and game-over requests, and the frame
 * rate. Scene changes are read from Application.loadedLevelName, which only changes at the end of
 * the frame after a script asks for a level.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	[Fact]
	public void EachMapButtonAsksForItsScene ()
	{
		(System.Action<SceneChange> press, string scene)[] buttons = {
			(map => map.LoadLevel1 (), "Level1"), (map => map.LoadLevel2 (), "Level2"), (map => map.LoadLevel3 (), "Level3"),
			(map => map.LoadLevel4 (), "Level4"), (map => map.LoadLevel5 (), "Level5"), (map => map.LoadLevel6 (), "Level6"),
			(map => map.LoadLevelTest (), "Main Scene"), (map => map.LoadMap (), "Map")
		};
		foreach ((System.Action<SceneChange> press, string scene) in buttons) {
			// Each button is pressed on a fresh map component, and one frame carries out the
			// request; LoadLevelTest asks for "Main Scene".
			press (Make ("Map").AddComponent<SceneChange> ());
			Run (1);
			Assert.Equal (scene, Application.loadedLevelName);
		}
	}

	[Fact]
	public void EachLevelsSettingsGiveItsAmmoLifeAndSchemas ()
	{
		// All six levels give 100 ammo; only level 2 starts with 15 life.
		int[] lives = { 100, 15, 100, 100, 100, 100 };
		for (int level = 1; level <= 6; level++) {
			LevelSettings settings = (LevelSettings)Make ("GameManager").AddComponent (typeof (LevelSettings).Assembly.GetType ("Level" + level + "Settings"));
			Assert.Equal (100, settings.GetAmmo ());
			Assert.Equal (lives [level - 1], settings.GetLife ());
			Assert.Equal ("EnemySchemaLevel" + level, settings.GetEnemySchema ().GetType ().Name);
			Assert.Equal ("Level" + level + "Fruit", settings.GetFruitSchema ().GetType ().Name);
		}
	}

	[Fact]
	public void EachEnemySchemaGivesItsEnemiesInTickOrderEachOnItsTickAndIsDoneAfterTheLast ()
	{
		EnemyLevelSchema[] schemas = { new EnemySchemaLevel1 (), new EnemySchemaLevel2 (), new EnemySchemaLevel3 (), new EnemySchemaLevel4 (),
			new EnemySchemaLevel5 (), new EnemySchemaLevel6 (), new TestLevel (), new ShortLevel () };
		int[] counts = { 25, 18, 25, 60, 80, 149, 16, 5 };
		for (int i = 0; i < schemas.Length; i++) {
			int count = 0;
			// The loop never moves the schema on itself and calls hasFutureEnemyThisTick once per
			// tick, so it expects each of those calls to stand for one tick. isLastEnemy, read
			// before nextFutureEnemy, must be true exactly for the enemy after which the schema is
			// done.
			for (long tick = 0; !schemas [i].isDone (); tick++) {
				// Reaching ten thousand ticks without finishing fails the test instead of looping
				// forever.
				Assert.True (tick < 10000, schemas [i] + " is stuck");
				if (schemas [i].hasFutureEnemyThisTick ()) {
					bool last = schemas [i].isLastEnemy ();
					Assert.Equal (tick, schemas [i].nextFutureEnemy ().timeInTicks);
					Assert.Equal (schemas [i].isDone (), last);
					count++;
				}
			}
			Assert.Equal (counts [i], count);
		}
	}

	[Fact]
	public void EachFruitSchemaGivesItsFruitInTickOrderEachOnItsTickAndIsDoneAfterTheLast ()
	{
		ObjectCreateSchema[] schemas = { new Level1Fruit (), new Level2Fruit (), new Level3Fruit (), new Level4Fruit (), new Level5Fruit (), new Level6Fruit () };
		// Level1Fruit yields no fruit at all.
		int[] counts = { 0, 19, 11, 25, 54, 99 };
		for (int i = 0; i < schemas.Length; i++) {
			int count = 0;
			for (long tick = 0; !schemas [i].isDone (); tick++) {
				Assert.True (tick < 10000, schemas [i] + " is stuck");
				if (schemas [i].hasNextThisTick ()) {
					Assert.Equal (tick, schemas [i].getFutureObject ().timeInTicks);
					count++;
				}
				// Unlike the enemy schemas, fruit schemas are moved on by an explicit
				// moveToNextTick call each tick.
				schemas [i].moveToNextTick ();
			}
			Assert.Equal (counts [i], count);
		}
	}

	[Fact]
	public void TheWinIsAskedForOnceTheLastEnemyIsMarkedAndNoEnemyIsLeft ()
	{
		CheckForWin enemyManager = Make ("Enemies").AddComponent<CheckForWin> ();
		Run (1);
		Assert.Equal ("", Application.loadedLevelName);
		GameObject enemy = Make ("Enemy");
		enemy.transform.parent = enemyManager.transform;
		// With an enemy still under the manager, marking the last enemy is not enough for a win.
		enemyManager.SetLastEnemy ();
		Run (1);
		Assert.Equal ("", Application.loadedLevelName);
		Object.Destroy (enemy);
		// The first of these two frames removes the destroyed enemy only at its end, taking it off
		// the manager's transform. The second frame lets the win be asked for and applied.
		Run (2);
		Assert.Equal ("WonGame", Application.loadedLevelName);
	}

	[Fact]
	public void GameOverIsAskedForWhenLifeReaches0 ()
	{
		GameOver gameOver = Make ("Player").AddComponent<GameOver> ();
		gameOver.life = gameOver.gameObject.AddComponent<Life> ();
		gameOver.life.life = 1;
		Run (1);
		Assert.Equal ("", Application.loadedLevelName);
		// The default hit of 25 takes the remaining 1 life down to 0.
		gameOver.life.reduce ();
		Run (1);
		Assert.Equal ("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void TheFrameRateIsSetFromTheGameParameters ()
	{
		// No frame runs here. Adding the component is enough, because AddComponent calls Awake at
		// once on an object in the scene.
		Manager ().framesPerSecond = 24;
		Make ("Frame Rate").AddComponent<SetFrameRateTo30> ();
		Assert.Equal (24, Application.targetFrameRate);
	}
}
