/*
 * Enemy schedule of sixteen entries from tick 3 to tick 450, each with a row percentage and a
 * difficulty, held on a stack with the earliest tick on top. Callers call hasFutureEnemyThisTick
 * once per tick and, when it returns true, pop the entry with nextFutureEnemy.
 */
using System;
using System.Collections.Generic;

public class TestLevel:EnemyLevelSchema
{
	// Level Struct  
	private readonly Stack<FutureObject> futureEnemies;
	private long countNextTick;
	private long currentTick;
	private long nextEnemyTick;
	
	public TestLevel ()
	{
		futureEnemies = new Stack<FutureObject> ();
		
		// to make adding time segments easier this should be newest added Enemy at Tick X
		
		
		addFutureEnemy (450, 89, 100);
		addFutureEnemy (425, 0, 100);
		addFutureEnemy (400, 76, 57);
		addFutureEnemy (370, 25, 26);
		addFutureEnemy (350, 50, 78);
		addFutureEnemy (335, 100, 51);
		addFutureEnemy (325, 0, 26);
		addFutureEnemy (300, 45, 10);
		
		// Pushed latest first, so tick 3 ends on top and is checked first.
		addFutureEnemy (250, 89, 100);
		addFutureEnemy (200, 0, 100);
		addFutureEnemy (160, 76, 57);
		addFutureEnemy (125, 25, 26);
		addFutureEnemy (100, 50, 78);
		addFutureEnemy (50, 100, 51);
		addFutureEnemy (41, 0, 26);
		addFutureEnemy (3, 45, 10);
		
		countNextTick = 0L;
	}
	
	private void addFutureEnemy (long timeInTicks, byte rowLocation, byte difficulty)
	{
		futureEnemies.Push (new FutureObject(timeInTicks, rowLocation, difficulty));
	}
	
	public FutureObject nextFutureEnemy ()
	{
		return futureEnemies.Pop ();
	}  
	
	public bool hasFutureEnemyThisTick ()
	{ 
		bool returnbool = false;
		if (isNotDone()) {
			returnbool = futureEnemyAvalible ();
		}
		return returnbool;
	}
	
	private bool futureEnemyAvalible ()
	{ 
		// Each call uses up a tick: the first compares 0, and a second call in the same frame
		// would skip one.
		currentTick = countNextTick;
		countNextTick++;
		
		if (currentTick == tickNextEnemyIsOn ()) {
		 	return true;
		}
		return false;
	}
	
	private long tickNextEnemyIsOn ()
	{ 
		return futureEnemies.Peek ().timeInTicks; 
	}
	
	private bool isNotDone() {
		return ! isDone();	
	}
	
	public bool isDone() {
		if (futureEnemies.Count == 0) {
			return true;
		}
		return false;	
	}
	
	public bool isLastEnemy(){
		// True with one or zero entries left.
		if (futureEnemies.Count <= 1){
			return true;
		}
		return false;
	}
}
