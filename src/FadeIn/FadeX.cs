/*
 * Slides an object along x from the centre line back to where it was created. The constructor
 * moves it to x = 0, then each update applies the next line step toward its original x until the
 * line strategy is done.
 */
using System;
using UnityEngine;

namespace FadeIn
{
	public class FadeX : FadeType
	{
		private readonly Transform transform;
		private readonly LineStrategy lineStrategy;
		private readonly Side side;
		
		private float momentum;
	
		internal FadeX (Transform transform, LineStrategy lineStrategy, Side side)
		{
			this.transform = transform;
			this.lineStrategy = lineStrategy;
			this.side = side;
			moveObjectIntoStartPossition ();
		}
	
		private void moveObjectIntoStartPossition ()
		{
			// For x = -3 on the LEFT side: moveLeft(3) adds 3, giving 0; later steps subtract,
			// returning to -3.
			if (side == Side.LEFT) {
				moveFormLeftTo0 ();
			} else if (side == Side.RIGHT) {
				moveFromRightTo0 ();
			}
		}
	
		private void moveFormLeftTo0 ()
		{
			float distance = Math.Abs (transform.position.x);
			moveLeft (distance);
		}
		
		private void moveFromRightTo0 ()
		{
			float distance = Math.Abs (transform.position.x);
			moveRight (distance);
		}
	
		public void update ()
		{
			if (isNotDone()) {
				getNewMomentum ();
				applyMomentum ();
			}
		}

		private void getNewMomentum ()
		{
			momentum = lineStrategy.nextIterate ();
		}

		private void applyMomentum ()
		{
			if (side == Side.LEFT) {
				moveRight (momentum);
			} else if (side == Side.RIGHT) {
				moveLeft (momentum);
			}
		}

		public bool isDone ()
		{
			return lineStrategy.isDone ();
		}
	
		/// <summary>
		/// moveLeft adds to x and moveRight subtracts; the side logic depends on these signs.
		/// </summary>
		private void moveLeft (float distance)
		{
			transform.position += new Vector3 (distance, 0f, 0f);
		}
	
		private void moveRight (float distance)
		{
			transform.position -= new Vector3 (distance, 0f, 0f);
		}
	
		private bool isNotDone() {
			return ! isDone ();
		}
	}
}
