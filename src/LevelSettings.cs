/*
 * Abstract per-level configuration: starting ammo, life, and the enemy and fruit spawn schedules.
 */
using UnityEngine;

public abstract class LevelSettings : MonoBehaviour 
{
	public abstract int GetAmmo ();
	public abstract int GetLife ();
	public abstract EnemyLevelSchema GetEnemySchema ();
	public abstract ObjectCreateSchema GetFruitSchema ();
}
