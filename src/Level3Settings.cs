/*
 * Level 3 configuration: 100 ammo, 100 life, and new level-3 enemy and fruit schedules on each
 * request.
 */
using UnityEngine;

public class Level3Settings : LevelSettings {
	public override int GetAmmo ()
	{
		return 100;
	}
	
	public override int GetLife ()
	{
		return 100;
	}
	
	public override EnemyLevelSchema GetEnemySchema ()
	{
		return new EnemySchemaLevel3();
	}
	
	public override ObjectCreateSchema GetFruitSchema ()
	{
		return new Level3Fruit();
	}

}
