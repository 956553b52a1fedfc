/// <summary>
/// Spawn schedule stepped tick by tick, yielding FutureObjects and reporting when it is complete.
/// </summary>
public interface ObjectCreateSchema
{
	bool isDone();
	bool hasNextThisTick ();
	void moveToNextTick ();	
	FutureObject getFutureObject ();
}
