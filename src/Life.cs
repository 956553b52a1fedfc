/*
 * Health store for bars: an integer life clamped between 0 and maxLife.
 */
using UnityEngine;

public class Life : BarData
{
	public int life = 100;
	public int maxLife = 100;
	public int defaultHitAmount = 25;

	public override void reduce (float percentToReduce)
	{
		// The amount is truncated before the check: 30 minus 30.9 subtracts 30 and leaves 0, while
		// 10 minus 25 clamps to 0.
		bool lifeWillGoBelow0 = ( life - (int) percentToReduce  < 0 );
		if(lifeWillGoBelow0)
		{
			life = 0;
		}
		else
		{
			life -= (int) percentToReduce;
		}
	}

	public override void incress (float percentToIncress)
	{
		bool lifeWillPassMaxLife = ( life + (int) percentToIncress > maxLife );
		if(lifeWillPassMaxLife)
		{
			life = maxLife;
		}
		else
		{
			life += (int) percentToIncress;
		}

	}

	public override void fill ()
	{
		life = maxLife;
	}

	public override void reduce ()
	{
		reduce (defaultHitAmount);
	}

	/// <summary>
	/// Returns raw life, which equals a percentage only while maxLife is 100.
	/// </summary>
	public override int getPercentageFull ()
	{
		return life;
	}
}
