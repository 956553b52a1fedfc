/*
 * Creates line strategies: straight with even steps, or a slight curve.
 */
using UnityEngine;

namespace FadeIn
{
	internal class LineStrategyFactory
	{

		public LineStrategyFactory() {}

		public static LineStrategy createStraight ()
		{
			// Default straight line: 10 steps over 5 units, 0.5 each.
			return new StraightLinePlot (10, 5f);
		}
	
		public static LineStrategy createStraight (int increments, float length)
		{
			return new StraightLinePlot (increments, length);
		}
		
		public static LineStrategy createCurve (int increments, float length, float startSpeed)
		{
			return new SlightCurveStrategy (length, increments, startSpeed);
		}

	}
}
