/*
 * Grows an object's x and y scale back from a reduced size: the constructor sets the scale to
 * shrinkSize at once, and each update adds the next step of two separate line strategies to x and
 * y, leaving z unchanged.
 */
using UnityEngine;

namespace FadeIn
{
	public class FadeSize : FadeType
	{
		private readonly Transform transform;
		private readonly Vector3 shrinkSize;
		private readonly LineStrategy lineStrategyX;
		private readonly LineStrategy lineStrategyY;
	
		internal FadeSize (Transform transform, Vector3 shrinkSize, LineStrategy lineStrategyX, LineStrategy lineStrategyY)
		{
			this.transform = transform;
			this.shrinkSize = shrinkSize;
			this.lineStrategyX = lineStrategyX;
			this.lineStrategyY = lineStrategyY;
			shrinkObject ();
		}
	
		private void shrinkObject ()
		{
			transform.localScale = shrinkSize;	
		}
	
		public void update ()
		{
			float momentumX = lineStrategyX.nextIterate ();
			float momentumY = lineStrategyY.nextIterate ();
			
			transform.localScale += new Vector3 (momentumX, momentumY, 0f);
		}
	
		public bool isDone ()
		{
			return lineStrategyX.isDone() && lineStrategyY.isDone();
		}
	}
}
