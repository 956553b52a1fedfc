/// <summary>
/// Plain record of one scheduled spawn: the tick it is due, plus row position and intensity, both
/// held as byte percentages.
/// </summary>
public class FutureObject
{
	public byte rowLocationInPercent;
	public byte intensityInPercent;
	public long timeInTicks;

	public FutureObject (long timeInTicks, byte rowLocationInPercent, byte intensityInPercent)
	{
		this.rowLocationInPercent = rowLocationInPercent;
		this.intensityInPercent = intensityInPercent;
		this.timeInTicks = timeInTicks;
	}
}
