/*
 * Level 6 configuration: 100 ammo, 100 life, and new level-6 enemy and fruit schedules on each
 * request.
 */
using UnityEngine;

public class Level6Settings : LevelSettings {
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
		return new EnemySchemaLevel6();
	}
	
	public override ObjectCreateSchema GetFruitSchema ()
	{
		return new Level6Fruit();
	}


}
