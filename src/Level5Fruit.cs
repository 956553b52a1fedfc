/*
 * Level five fruit schedule: four waves of randomly placed fruit whose spacing varies per wave.
 * Each wave is pushed latest first so the stack pops in time order against the spawner's per-frame
 * tick counter.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Level5Fruit : ObjectCreateSchema
{
	private readonly Stack<FutureObject> futureObjects;
	private long currentTick;
	private FutureObject nextFutureObject;
	private readonly System.Random random = new System.Random ();
	
	public Level5Fruit ()
	{
		
		futureObjects = new Stack<FutureObject> ();
		currentTick = 0;
		// Waves cover ticks 3100-3860 every 40, and 1900-2780, 1000-1720 and 0-880 every 80.
		// Intensity 1 and 0 both select the first prefab for up to 100 prefabs, as ceil(n * 0.01)
		// - 1 is 0.
		NewFutures (3100, 20, 1, 40);
		NewFutures (1900, 12, 0, 80);
		NewFutures (1000, 10, 0, 80);
		NewFutures (0, 12, 0, 80);
		
	}
	
	private void NewFutures (long timeInTicksStartGroup, int numberOfFruit, byte itemIntensity, int spread)
	{
		FutureObject[] futureObject = new FutureObject[numberOfFruit];
		for (int f = 0; f < numberOfFruit; f++) 
		{
			// spread sets the gap within a wave, e.g. f = 3 with spread 80 lands 240 ticks after
			// the wave start.
			long timeInTicks = timeInTicksStartGroup + (f * spread);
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
		return futureObjects.Pop ();
	}
}
