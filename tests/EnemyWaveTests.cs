/*
 * Checks how CreateEnemies turns the level-1 schema into enemies under CheckForWin, and how
 * FutureEnemyConversion picks a prefab and an x position. Level1 wires a spawner to a manager with
 * one enemy prefab, which stays out of the scene so that only its clones appear. The tests then
 * count frames to the first enemy and to the win.
 */
using UnityEngine;
using Xunit;

public class EnemyWaveTests : SceneTest
{
	CheckForWin enemyManager;

	void Level1 (GameObject prefab)
	{
		Manager ();
		enemyManager = Make ("Enemies").AddComponent<CheckForWin> ();
		// CreateEnemies keeps its default level, the enum's value 0, which Program also uses for
		// level 1.
		CreateEnemies createEnemies = Make ("Spawner").AddComponent<CreateEnemies> ();
		createEnemies.enemyManager = enemyManager;
		createEnemies.enemies = new[] { prefab };
	}

	static GameObject Enemy (string name, float height)
	{
		GameObject enemy = Make (name);
		enemy.AddComponent<Dimensions> ().ySize = height;
		Engine.Prefab (enemy);
		return enemy;
	}

	[Fact]
	public void Level1FirstEnemyComesAtTick3AtItsRowOnThePath ()
	{
		Level1 (Enemy ("Enemy", 0.4f));
		Run (3);
		Assert.Equal (0, enemyManager.transform.childCount);
		Run (1);
		Transform enemy = GameObject.Find ("Enemy(Clone)").transform;
		Assert.Same (enemyManager.transform, enemy.parent);
		Assert.Equal (-0.075f, enemy.position.x, 0.0001f);
		// y is half the prefab's ySize of 0.4.
		Assert.Equal (0.2f, enemy.position.y, 0.0001f);
		Assert.Equal (-16.75057f, enemy.position.z, 0.0001f);
	}

	[Fact]
	public void LastEnemyOfTheSchemaIsCreatedAndTheWinWaitsForItToGo ()
	{
		GameObject prefab = Enemy ("Enemy", 0.4f);
		prefab.AddComponent<NormalMotion> ();
		prefab.AddComponent<RemoveObjectOutOfCamera> ().zPositionToRemove = -15.75f;
		Level1 (prefab);
		// Clones move on and are removed past z -15.75, so after 1421 frames only the last one is
		// left. The win comes within the next nine frames, but not within the first six.
		Run (1421);
		Assert.Equal (1, enemyManager.transform.childCount);
		Run (6);
		Assert.Equal ("", Application.loadedLevelName);
		Run (3);
		Assert.Equal ("WonGame", Application.loadedLevelName);
	}

	[Fact]
	public void DifficultyPicksThePrefabByTierAndTheRowPlacesTheEnemyAcrossThePath ()
	{
		GameObject[] prefabs = { Make ("Easy"), Make ("Middle"), Make ("Hard") };
		FutureEnemyConversion conversion = new FutureEnemyConversion (prefabs);
		byte[] difficulties = { 0, 33, 34, 66, 67, 99, 100, 255 };
		string[] picked = { "Easy", "Easy", "Middle", "Middle", "Hard", "Hard", "Hard", "Hard" };
		for (int i = 0; i < difficulties.Length; i++) {
			// Difficulty 0 to 33 picks the first prefab, 34 to 66 the second, and 67 and up (255
			// included) the third.
			Assert.Equal (picked [i], conversion.getEnemyFromFutureEnemy (new FutureObject (0, 0, difficulties [i])).name);
		}
		// A second value of 0, 50 or 100 places the enemy at -1, 0 or 1 across a width of 2.
		Assert.Equal (-1f, conversion.getEnemyXPosition (new FutureObject (0, 0, 0), 2, prefabs [0]), 0.0001f);
		Assert.Equal (0f, conversion.getEnemyXPosition (new FutureObject (0, 50, 0), 2, prefabs [0]), 0.0001f);
		Assert.Equal (1f, conversion.getEnemyXPosition (new FutureObject (0, 100, 0), 2, prefabs [0]), 0.0001f);
	}
}
