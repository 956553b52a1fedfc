/*
 * Level six fruit schedule: several small random-row waves at intensity 1, one long 74-fruit wave
 * at intensity 100, and a single centred fruit last. Entries are pushed latest first so the stack
 * pops in time order, matched exactly against the tick counter the spawner advances once per
 * frame.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class Level6Fruit : ObjectCreateSchema
{
	private readonly Stack<FutureObject> futureObjects;
	private long currentTick;
	private FutureObject nextFutureObject;
	private readonly System.Random random = new System.Random ();
	/// <summary>
	/// Field initialisers run before the constructor body, so these are set when the waves are
	/// built. In the spawner 1 maps to the first prefab and 100 to the last.
	/// </summary>
	private byte ammo = 1;
	private byte life = 100;
	
	public Level6Fruit ()
	{
		
		futureObjects = new Stack<FutureObject> ();
		currentTick = 0;
		
		// Pushed first, so tick 3800 is the last entry popped.
		NewFuture (3800, 50, ammo);
		
		NewFutures (3450, 5, ammo);
		NewFutures (3000, 4, ammo);
		
		// 74 fruit ten ticks apart run from 2227 to 2957, finishing before the 3000 wave.
		NewFutures (2227, 74, life);
		NewFutures (1427, 5, ammo);
		
		NewFutures (1047, 3, ammo);
		
		NewFutures (687, 3, ammo);
		
		NewFutures (326, 2, ammo);
		
		NewFutures (166, 1, ammo);
		
		NewFutures (0, 1, ammo);

	}
	
	private void NewFutures (long timeInTicksStartGroup, int numberOfFruit, byte itemIntensity, byte rowLocation)
	{
		FutureObject[] futureObject = new FutureObject[numberOfFruit];
		for (int f = 0; f < numberOfFruit; f++) 
		{
			long timeInTicks = timeInTicksStartGroup + (f * 10);
			futureObject [f] = new FutureObject (timeInTicks, rowLocation, itemIntensity);
		}
		AddFutures (futureObject);
	}
	
	private void NewFutures (long timeInTicksStartGroup, int numberOfFruit, byte itemIntensity)
	{
		FutureObject[] futureObject = new FutureObject[numberOfFruit];
		for (int f = 0; f < numberOfFruit; f++) 
		{
			long timeInTicks = timeInTicksStartGroup + (f * 10);
			// Rows are 0 to 99, as Random.Next excludes its upper bound.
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
