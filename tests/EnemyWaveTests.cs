using UnityEngine;
using Xunit;

public class EnemyWaveTests : SceneTest
{
	CheckForWin enemyManager;

	GameObject Level1 (params GameObject[] prefabs)
	{
		Manager ();
		enemyManager = Make ("Enemies").AddComponent<CheckForWin> ();
		CreateEnemies createEnemies = Make ("Spawner").AddComponent<CreateEnemies> ();
		createEnemies.enemyManager = enemyManager;
		createEnemies.enemies = prefabs;
		return createEnemies.gameObject;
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
		Assert.Equal (0.2f, enemy.position.y, 0.0001f);
		Assert.Equal (-16.75057f, enemy.position.z, 0.0001f);
	}
}
