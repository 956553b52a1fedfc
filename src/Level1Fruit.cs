/*
 * Fruit schedule kept as a stack of timed entries and read by the spawner each frame: isDone, then
 * hasNextThisTick to see whether the top entry's tick equals the counter, then getFutureObject to
 * pop it; moveToNextTick advances the counter by one.
 */
using System.Collections.Generic;

public class Level1Fruit : ObjectCreateSchema
{
	private readonly Stack<FutureObject> futureObject;
	private long currentTick;
	private FutureObject nextFutureObject;
		
	public Level1Fruit ()
	{

			futureObject = new Stack<FutureObject> ();
			currentTick = 0;
	}
	
	private void NewFuture (long timeInTicks, byte rowLocationInPercent, byte intensityInPercent)
	{
		FutureObject futureObject = new FutureObject (timeInTicks, rowLocationInPercent, intensityInPercent);
		this.futureObject.Push (futureObject);
	}
	
	public bool isDone ()
	{
		if (futureObject.Count == 0) {
			return true;
		}
		return false;
	}
	
	public bool hasNextThisTick ()
	{
		nextFutureObject = futureObject.Peek ();
		// Entries fire only on an exact tick match.
		if (nextFutureObject.timeInTicks == currentTick) {
			return true;
		}
		return false;
	}
	
	public void moveToNextTick()
	{
		currentTick++;
	}

	public FutureObject getFutureObject ()
	{
		return futureObject.Pop ();
	}
}
