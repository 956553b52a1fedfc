/*
 * Pushes an object forward along z by the line strategy's step on each update, with no starting
 * offset; callers stop once isDone.
 */
using UnityEngine;

namespace FadeIn
{
	public class FadeZ : FadeType
	{
		private readonly Transform transform;
		private readonly LineStrategy lineStrategy;

		internal FadeZ(Transform transform, LineStrategy lineStrategy) 
		{

			this.transform = transform;
			this.lineStrategy = lineStrategy;	
		}
		
		public void update() {
			transform.position += new Vector3 (0f, 0f, lineStrategy.nextIterate ());
		}
		
		public bool isDone() {
			return lineStrategy.isDone ();
		}
	}
}
