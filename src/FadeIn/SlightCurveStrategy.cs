/*
 * Produces per-tick distances that start at a given speed and drift toward the even speed needed
 * to finish on time; done once covered distance reaches the total.
 */
using UnityEngine;

namespace FadeIn
{
	internal class SlightCurveStrategy:LineStrategy
	{
		private readonly float totalDistance;
		private readonly float startMomentum;
		
		private float nextMomentumSpeed;
		private float currentDistance;
		
		private readonly int totalIterations;
		private int iterationsCompleted;
		
		
		internal SlightCurveStrategy (float distance, int iterations, float startMomentum)
		{
			this.totalDistance = distance;
			this.totalIterations = iterations;
			this.startMomentum = startMomentum;
			this.nextMomentumSpeed = startMomentum;
			this.iterationsCompleted = 0; 
		}
		
		public bool isDone ()
		{
			return totalDistance <= currentDistance;
		}
		
		public float nextIterate ()
		{
			float distanceToTravel = nextMomentumSpeed;
			// Computed before the counters advance, so it uses the distance and count from before
			// this step.
			calcNextMomentumSpeed ();
			iterationsCompleted++;
			currentDistance += distanceToTravel;
			return distanceToTravel;
		}
		
		private void calcNextMomentumSpeed() {
			// Equals start * f + steady * (1 - f), f being the fraction of distance left, so the
			// start speed dominates early. E.g. distance 8, 10 iterations, start 0.1: the first
			// recompute gives 0.8 + (0.1 - 0.8) * 1 = 0.1.
			nextMomentumSpeed = steadySpeed() + carriedMomentum();
		}
		
		private float steadySpeed(){
			return distanceLeft () / iterationsLeft();
		}
		
		private float iterationsLeft(){
			return totalIterations - iterationsCompleted;	
		}
		
		private float distanceLeft() {
			return totalDistance - currentDistance;
		}
		
		private float carriedMomentum() {
			return differenceBetweenMomentumAndSteadySpeed () * percentOfDistanceLeft ();
		}
		
		private float percentOfDistanceLeft() {
			return distanceLeft () / totalDistance;
		}
		
		private float differenceBetweenMomentumAndSteadySpeed () {
			return startMomentum - steadySpeed();	
		}	
	}
}
