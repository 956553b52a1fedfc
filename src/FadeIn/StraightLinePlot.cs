/*
 * Splits a length into equal steps over a fixed number of increments, recomputing the step from
 * what remains after each call so float error is spread over later steps.
 */
using UnityEngine;

namespace FadeIn
{
	internal class StraightLinePlot:LineStrategy
	{
		// immutable
		private readonly int totalIncrements;
		private readonly float totalLength;
	
		// mutable
		private int currentIncrement;
		private float currentLength;
		private float momentum;
	
		internal StraightLinePlot (int increments, float totalLength)
		{
			this.totalIncrements = increments;
			this.totalLength = totalLength;
			updateMomentum ();
		}
	
		private void updateMomentum ()
		{
			// E.g. 10 increments over 5 gives 0.5 per step.
			momentum = lengthLeft () / incrementsLeft ();
		}
	
		private float lengthLeft ()
		{
			return totalLength - currentLength;
		}
	
		private float incrementsLeft ()
		{
			return totalIncrements - currentIncrement;
		}
	
		public float nextIterate ()
		{
			float step = momentum;
			currentLength += momentum;
			currentIncrement++;
			updateMomentum ();
			if (currentLength > totalLength) {
				Debug.Log ("Debug-StraightLinePlot:  We have a problem in this Class. it is going to long of a distance.");
			}
			return step;
		}
	
		public bool isDone ()
		{
			if (currentIncrement >= totalIncrements) {
				return true;
			}
			return false;
		}
	}
}
