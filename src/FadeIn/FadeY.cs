/*
 * Raises an object from below into its starting height. Construction records the current y as the
 * end, then drops the object by distance; each update takes a step from the line strategy and
 * moves up by it, clamping to the end so it never passes it.
 */
using UnityEngine;

namespace FadeIn
{	
	public class FadeY : FadeType
	{
		private float momentum;
		private float endLocation;
		private float startLocation;
		private float distance; // from startLocation to finish;
		private Transform transform;
		private GameParameters gameParameters;
		private readonly LineStrategy lineStrategy;
		
		
		internal FadeY (Transform transform, float distance, LineStrategy lineStrategy)
		{
			this.transform = transform;
			this.lineStrategy = lineStrategy;
			this.distance = distance;
			init ();
		}
		
		public void update() {
			if (isNotDone()) {
				calcNewMomentum ();
				moveObject ();
			}
		}
		
		private void calcNewMomentum() {
			momentum = lineStrategy.nextIterate ();
		}
		
		private void moveObject() {
			float nextYLocation = currentY () + momentum;
			// For end y = 1 and distance 8 the object starts at -7; a step that would pass 1 snaps
			// to exactly 1 instead.
			if (nextYLocation <= endLocation) {
				moveObjectWithMomentum ();
			} else {
				moveObjectToFinishedLocation ();
			}
		}
		
		private void moveObjectWithMomentum(){
			transform.position += new Vector3 (0f, momentum, 0f);
		}
		
		private void moveObjectToFinishedLocation(){
			transform.position += new Vector3 (0f, endLocation - currentY (), 0f);
		}
		
		private float currentY() {
			return transform.position.y;
		}
		
		public bool isDone() {
			return lineStrategy.isDone ();
		}
		
		private bool isNotDone() {
			return ! isDone ();	
		}
		
		private void init() {
			// The end must be read before the drop, or the target would be the lowered position.
			setEndLocation ();
			setStartPosition ();
		}
		
		private void setEndLocation() {
			endLocation = transform.position.y;
		}
				
		private void setStartPosition() {
			transform.position -= new Vector3 (0f, distance, 0f);
		}
	}
}
