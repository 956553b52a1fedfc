/*
 * Builds fade-in effects for a transform, each driven by a line strategy spread over the fadeTicks
 * count from the GameManager's GameParameters. Y rises from 8 units below, X slides from x = 0
 * back out to the object's x, size regrows from half the current x and y scale, and z advances by
 * 1 unit in total.
 */
using UnityEngine;

namespace FadeIn
{
	public class FadeTypeFactory
	{
		private static GameParameters gameParameters;
	
		public FadeTypeFactory ()
		{
		}
	
		private static float YDEPTH = 8.0f;
		private static float shrinkSmallestSizeInPercent = 0.5f;
		private static float ZMOVEMENT = 1.0f;
		
		public static FadeY createFadeYStraight (Transform transform)
		{
			LineStrategy lineStrategy = newStraightLine (YDEPTH);
			return new FadeY (transform, YDEPTH, lineStrategy);
		}
	
		public static FadeY createFadeY (Transform transform)
		{
			// Curved variant: starts at 0.1 per tick and blends toward the steady speed needed to
			// cover the 8 units.
			LineStrategy lineStrategy = LineStrategyFactory.createCurve (fadeTicks (), YDEPTH, 0.1f);
			return new FadeY (transform, YDEPTH, lineStrategy);
		}
	
		public static FadeX createFadeX (Transform transform)
		{
			float distance = xDistanceFromZero (transform);
			Side side = findSide (transform);
			LineStrategy lineStrategy = newStraightLine (distance);
			return new FadeX (transform, lineStrategy, side);
		}
		
		public static FadeSize createFadeSize (Transform transform)
		{
			// Line lengths equal the amount to regrow, e.g. scale 2 shrinks to 1 and regrows by 1
			// over the fade.
			Vector3 shrink = getShrinkSize (transform);
			LineStrategy xLine = newStraightLine (shrink.x);
			LineStrategy yline = newStraightLine (shrink.y);
			return new FadeSize (transform, shrink, xLine, yline);
		}
		
		private static Vector3 getShrinkSize(Transform transform){
			Vector3 rawPlayerSize = transform.localScale;
			float x = rawPlayerSize.x * shrinkSmallestSizeInPercent;
			float y = rawPlayerSize.y * shrinkSmallestSizeInPercent;
			float z = rawPlayerSize.z;
			
			return new Vector3 (x, y, z);
		}
		
		public static FadeZ createFadeZ (Transform transform)
		{
			LineStrategy lineStrategy = newStraightLine (ZMOVEMENT);
			return new FadeZ (transform, lineStrategy);
		}
	
		private static LineStrategy newStraightLine (float distance)
		{
			return LineStrategyFactory.createStraight (fadeTicks (), distance);
		}
	
		private static int fadeTicks ()
		{
			// Looks up the GameManager on every call instead of reusing the cached static.
			getGameParameters ();
			return gameParameters.fadeTicks;
		}
	
		private static void getGameParameters ()
		{
			gameParameters = GameObject.Find ("GameManager").GetComponent<GameParameters> ();
		}
	
		private static Side findSide (Transform transform)
		{
			Side side;
			float number = transform.position.x;
			// An object exactly at x = 0 counts as right side and gets a zero-length line.
			if (number >= 0) {
				side = Side.RIGHT;
			} else {
				side = Side.LEFT;
			}
			return side;
		}
	
		private static float xDistanceFromZero (Transform transform)
		{
			float objectSpawnPoint = transform.position.x;
			return Mathf.Abs (objectSpawnPoint);
		}
	}
}
