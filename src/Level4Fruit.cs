/*
 * Level four fruit schedule: a single run of fruit in one column at 25 percent across the spawn
 * area, each at intensity 75. The latest tick is pushed first so the stack pops in time order, and
 * the spawner's per-frame tick counter must equal an entry's tick for it to be taken.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Level4Fruit : ObjectCreateSchema
{
	private readonly Stack<FutureObject> futureObjects;
	private long currentTick;
	private FutureObject nextFutureObject;
	
	private readonly System.Random random = new System.Random ();

	public Level4Fruit ()
	{
		
		futureObjects = new Stack<FutureObject> ();
		currentTick = 0;
		
		// i steps 0 to 240, giving 25 entries at ticks 2400 down to 2160; 2160 ends on top.
		for (int i = 0; i < 250; i += 10)
		{
			NewFuture (2400 - i, 25, 75);
		}
	}
	
	private void NewFutures (long timeInTicksStartGroup, int numberOfFruit, byte itemIntensity)
	{
		FutureObject[] futureObject = new FutureObject[numberOfFruit];
		for (int f = 0; f < numberOfFruit; f++) 
		{
			long timeInTicks = timeInTicksStartGroup + (f * 10);
			byte rowLocationInPercent = this.RandomByte(100);
			futureObject [f] = new FutureObject (timeInTicks, rowLocationInPercent, itemIntensity);
		}
		AddFutures (futureObject);
	}
	
	private byte RandomByte (int max)
	{
		return (byte)random.Next (0, max);
	}
	
	private void AddFutures (FutureObject[] futureObjects)
	{
		for (int i = futureObjects.Length - 1; i >= 0; i--) {
			NewFuture (futureObjects [i]);
		}
	}
	
	private void NewFuture (FutureObject futureObject)
	{
		this.futureObjects.Push (futureObject);
	}
	
	private void NewFuture (long timeInTicks, byte rowLocationInPercent, byte intensityInPercent)
	{
		FutureObject futureObject = new FutureObject (timeInTicks, rowLocationInPercent, intensityInPercent);
		this.futureObjects.Push (futureObject);
	}
	
	public bool isDone ()
	{
		if (futureObjects.Count == 0) {
			return true;
		}
		return false;
	}
	
	public bool hasNextThisTick ()
	{
		// Callers check isDone first, as Peek on an empty stack throws.
		nextFutureObject = futureObjects.Peek ();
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
		// Removes the entry just matched by hasNextThisTick.
		return futureObjects.Pop ();
	}	
}
