/*
 * Drives enemies and the player's bobbing through counted frames and checks where they end up. An
 * enemy built from Walk, NormalMotion with moveForward off, and StandardMultiFadeIn starts low,
 * near x 0 and at half scale. On the 120th frame it is back at its own x, y and scale, one unit
 * further along z, and walking forward. Bobbing sinks and rises in steps of 0.01.
 */
using UnityEngine;
using Xunit;

public class ApproachTests : SceneTest
{
	static GameObject Enemy (float x)
	{
		GameObject enemy = Make ("Enemy", x, 0.2f, -10);
		enemy.AddComponent<Walk> ();
		enemy.AddComponent<NormalMotion> ().moveForward = false;
		enemy.AddComponent<StandardMultiFadeIn> ();
		return enemy;
	}

	[Fact]
	public void EnemiesComeUpFromBelowOutFromTheCentreAndFromHalfTheirSizeBackToTheirOwnPlaceThenWalk ()
	{
		Manager ();
		Transform left = Enemy (-0.5f).transform, right = Enemy (0.3f).transform;
		Run (1);
		Assert.InRange (left.position.y, -7.8f, -7.6f);
		Assert.InRange (left.position.x, -0.02f, 0);
		Assert.InRange (right.position.x, 0, 0.02f);
		Assert.InRange (left.localScale.x, 0.5f, 0.51f);
		Run (118);
		Assert.False (left.GetComponent<Walk> ().isWalking);
		Run (1);
		Assert.True (left.GetComponent<Walk> ().isWalking && left.GetComponent<NormalMotion> ().moveForward);
		Assert.Equal (-0.5f, left.position.x, 0.0001f);
		Assert.Equal (0.3f, right.position.x, 0.0001f);
		Assert.Equal (0.2f, left.position.y, 0.0001f);
		Assert.Equal (1, left.localScale.x, 0.0001f);
		float z = left.position.z;
		Assert.Equal (-9, z, 0.0001f);
		Run (1);
		// After that, each walking frame adds 0.19 to z.
		Assert.Equal (z + 0.17f + 0.02f, left.position.z, 0.0001f);
	}

	[Fact]
	public void BobbingGoesDownByItsHeightEachTickThenTurnsUp ()
	{
		Bobbing bobbing = Make ("Player").AddComponent<Bobbing> ();
		Run (20);
		Assert.Equal (-0.2f, bobbing.transform.position.y, 0.0001f);
		Run (21);
		// Twenty frames down reach -0.2; 21 more give 0.01 and one more gives 0, a step of 0.01
		// per frame.
		Assert.Equal (0.01f, bobbing.transform.position.y, 0.0001f);
		Run (1);
		Assert.Equal (0, bobbing.transform.position.y, 0.0001f);
	}
}
