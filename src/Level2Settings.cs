/*
 * Level 2 configuration: 100 ammo, only 15 life, and new level-2 enemy and fruit schedules on each
 * request.
 */
using UnityEngine;

public class Level2Settings : LevelSettings 
{
	public override int GetAmmo ()
	{
		return  100;
	}

	public override int GetLife ()
	{
		return 15;
	}

	public override EnemyLevelSchema GetEnemySchema ()
	{
		return new EnemySchemaLevel2();
	}

	public override ObjectCreateSchema GetFruitSchema ()
	{
		return new Level2Fruit();
	}


}
