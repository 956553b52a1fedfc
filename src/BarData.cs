/*
 * Abstract component contract for a bar: percentage reduce and increase, fill, plain reduce, and
 * integer fullness.
 */
using UnityEngine;

public abstract class BarData : MonoBehaviour {
	public abstract void reduce (float percentToReduce);
	
	public abstract void incress (float percentToIncress);
	
	public abstract void fill ();
	
	public abstract void reduce ();
	
	public abstract int getPercentageFull ();
}
