/*
 * Declares the fade contracts: per-frame updates with done checks, line stepping, and left/right
 * sides.
 */
using UnityEngine;

namespace FadeIn
{
	public interface FadeType
	{
		void update();
		bool isDone();
	}

	interface LineStrategy
	{
		float nextIterate();
		bool isDone();
	}



	public enum Side {LEFT, RIGHT};
}
