/*
 * Contract a level's enemy schedule implements: timed enemies, plus completion checks.
 */
using UnityEngine;

public interface EnemyLevelSchema{

	FutureObject nextFutureEnemy ();
	bool hasFutureEnemyThisTick ();
	bool isDone();
	bool isLastEnemy ();
}
