/*
 * Reports an object's left and right x margins, taken either from inspector values or, by default,
 * from half its renderer's width.
 */
using UnityEngine;

public class ScenicObject : MonoBehaviour
{
	public float leftXMargin;
	public float rightXMargin;
	public bool useAutoXMargins = true;

	public float getleftXMargin ()
	{
		float margin = leftXMargin;
		if(useAutoXMargins)
		{
			// Auto margins are centred on zero: a width of 4 gives -2 and 2.
			margin = - (renderer.bounds.size.x / 2);
		}
		return margin;
	}

	public float getRightXMargin ()
	{
		float margin = rightXMargin;
		if(useAutoXMargins)
		{
			margin = (renderer.bounds.size.x / 2);
		}
		return margin;
	}

}
