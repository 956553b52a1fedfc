/*
 * Enemy schedule of five entries at ticks 3, 41, 50, 60 and 70, each with a row and difficulty,
 * stored on a stack with the earliest on top. Each call to hasFutureEnemyThisTick consumes one
 * tick, and the caller pops the due entry with nextFutureEnemy.
 */
using System;
using System.Collections.Generic;

class ShortLevel:EnemyLevelSchema
{
	// Level Struct  
	private readonly Stack<FutureObject> futureEnemies;
	private long countNextTick;
	private long currentTick;
	private long nextEnemyTick;
	
	public ShortLevel ()
	{
		futureEnemies = new Stack<FutureObject> ();
		
		// to make adding time segments easier this should be newest added Enemy at Tick X
		addFutureEnemy (70, 3, 3);
		addFutureEnemy (60, 50, 78);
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
		// The first call compares tick 0; the counter only advances while entries remain.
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
		// Also true when the stack is empty.
		if (futureEnemies.Count <= 1){
			return true;
		}
		return false;
	}
}
