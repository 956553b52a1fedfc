/*
 * Tests for clicking to shoot and for what a shot hits: ammo spent, the player's fire flag,
 * bullets sent to an enemy or to a point on sky or ground, fruit giving life or ammo, and enemies
 * that damage the player when they pass. The constructor builds one shared scene with a camera at
 * z 20, a player at z 19 with 5 ammo and 50 life, bullet prefabs of speed 5, an enemy at the
 * origin, a sky box and a ground box. It then runs one frame before any test clicks.
 */
using UnityEngine;
using Xunit;

public class ShootingTests : SceneTest
{
	Ammo ammo;
	Life life;
	Animator playerAnimator;
	GameObject enemy;

	public ShootingTests ()
	{
		Make ("Main Camera", 0, 0, 20).AddComponent<Camera> ().gameObject.tag = "MainCamera";
		GameObject player = Player (5, 50);
		ammo = player.GetComponent<Ammo> ();
		life = player.GetComponent<Life> ();
		playerAnimator = player.AddComponent<Animator> ();
		// The player starts in this state; a test moves it to Jump to show that shooting needs it.
		playerAnimator.Play ("Base Layer.BilloBobing");
		Fire fire = player.AddComponent<Fire> ();
		fire.ammo = ammo;
		fire.bulletToObjectPrefab = Make ("Bullet", 0, 0, 19);
		fire.bulletToObjectPrefab.AddComponent<MoveToward> ().speed = 5;
		fire.bulletToPointPrefab = Make ("Shot", 0, 0, 19);
		fire.bulletToPointPrefab.AddComponent<MoveToPoint> ().speed = 5;
		Engine.Prefab (fire.bulletToObjectPrefab);
		Engine.Prefab (fire.bulletToPointPrefab);
		enemy = Enemy ("Base Layer.Walk");
		Box (Make ("Sky", 0, 0, -20), "Sky", 20);
		// The ground box reaches from z -15 to 15, so a ray from the camera at z 20 meets its near
		// face at z 15.
		Box (Make ("Ground", 0, -10.5f, 0), "Ground", 1).GetComponent<BoxCollider> ().size = new Vector3 (20, 1, 30);
		Run (1);
	}

	static GameObject Enemy (string state)
	{
		GameObject enemy = Box (Make ("Enemy"), "Enemy", 1);
		enemy.AddComponent<Animator> ().Play (state);
		enemy.AddComponent<Walk> ();
		enemy.AddComponent<HitEnemy> ();
		return enemy;
	}

	/// <summary>
	/// Clicks at a world x and y and then runs one frame so the click is handled.
	/// </summary>
	void Click (float x, float y)
	{
		Engine.Click (x, y);
		Run (1);
	}

	[Fact]
	public void AClickOnAnEnemyCostsOneSetsFireAndSendsABulletThatReachesIt ()
	{
		Click (0, 0);
		Assert.Equal (4, ammo.ammo);
		Assert.True (playerAnimator.GetBool ("fire"));
		Assert.True (enemy.GetComponent<Animator> ().GetBool ("IsHit"));
		Assert.NotNull (GameObject.Find ("Bullet(Clone)"));
		Run (3);
		// The bullet starts at z 19 and moves 5 per frame, so after 3 frames it is at 19 - 15 = 4,
		// and the next frame reaches the enemy at 0.
		Assert.Equal (new Vector3 (0, 0, 4), GameObject.Find ("Bullet(Clone)").transform.position);
		Run (1);
		Assert.Null (GameObject.Find ("Bullet(Clone)"));
	}

	[Fact]
	public void AClickOnSkyOrGroundCostsOneAndSendsABulletToThePointButFruitCostsNothing ()
	{
		Click (0, 5);
		Assert.Equal (4, ammo.ammo);
		// The sky box is centred at z -20 with half size 10, so its face is at z -10; from z 19
		// the shot covers 29 units at 5 per frame and is gone within 6 frames.
		Assert.Equal (new Vector3 (0, 5, -10), GameObject.Find ("Shot(Clone)").GetComponent<MoveToPoint> ().point);
		Run (6);
		Assert.Null (GameObject.Find ("Shot(Clone)"));
		Click (0, -10.5f);
		Assert.Equal (3, ammo.ammo);
		Assert.Equal (new Vector3 (0, -10.5f, 15), GameObject.Find ("Shot(Clone)").GetComponent<MoveToPoint> ().point);

		GameObject apple = Box (Make ("Apple", 3, 0, 0), "Fruit", 1);
		apple.AddComponent<HitApple> ().lifeContained = apple.AddComponent<LifeContained> ();
		Run (1);
		Click (3, 0);
		Assert.Equal (3, ammo.ammo);
		// Shooting an object tagged Fruit costs no ammo and removes it.
		Assert.Null (GameObject.Find ("Apple"));
	}

	[Fact]
	public void NothingFiresWithoutAmmoOrWhileThePlayerIsNotRunningAndFireGoesBackToFalse ()
	{
		ammo.ammo = 0;
		Click (0, 0);
		Assert.Equal (0, ammo.ammo);
		Assert.False (enemy.GetComponent<Animator> ().GetBool ("IsHit"));
		Assert.Null (GameObject.Find ("Bullet(Clone)"));

		ammo.ammo = 5;
		playerAnimator.SetBool ("fire", true);
		playerAnimator.Play ("Base Layer.Jump");
		Click (0, 0);
		Assert.Equal (5, ammo.ammo);
		// In Jump no shot is fired, and a fire flag already set goes back to false.
		Assert.False (playerAnimator.GetBool ("fire"));
		Assert.False (enemy.GetComponent<Animator> ().GetBool ("IsHit"));
	}

	[Fact]
	public void AHitStopsAWalkingEnemyAndTakesItsColliderButLeavesOneInAnotherStateAlone ()
	{
		enemy.GetComponent<HitEnemy> ().Hit ();
		Assert.True (enemy.GetComponent<Animator> ().GetBool ("IsHit"));
		Assert.False (enemy.GetComponent<Walk> ().isAlive);
		Assert.False (enemy.GetComponent<BoxCollider> ().enabled);

		GameObject falling = Enemy ("Base Layer.Fall");
		falling.GetComponent<HitEnemy> ().Hit ();
		// An enemy playing Fall is not marked hit, keeps walking and keeps its collider.
		Assert.False (falling.GetComponent<Animator> ().GetBool ("IsHit"));
		Assert.True (falling.GetComponent<Walk> ().isAlive);
		Assert.True (falling.GetComponent<BoxCollider> ().enabled);
	}

	[Fact]
	public void AnAppleRaisesLifeUpToMaxLifeAnAcornAddsItsAmmoAndEitherGoes ()
	{
		life.life = 90;
		GameObject apple = Make ("Apple");
		apple.AddComponent<HitApple> ().lifeContained = apple.AddComponent<LifeContained> ();
		GameObject acorn = Make ("Acorn");
		acorn.AddComponent<HitAcorn> ().ammoContained = acorn.AddComponent<AmmoContained> ();
		Run (1);
		apple.GetComponent<HitApple> ().Hit ();
		acorn.GetComponent<HitAcorn> ().Hit ();
		// Life 90 is capped at 100, and the acorn's default contained ammo takes 5 to 11.
		Assert.Equal (100, life.life);
		Assert.Equal (11, ammo.ammo);
		Run (1);
		// The Unity object converts to false once it has been destroyed, which the frame run
		// before this check lets happen.
		Assert.False (apple);
		Assert.False (acorn);
	}

	[Fact]
	public void AnEnemyThatPassesItsZUnhitCostsItsDamageOnceAndAHitOneNothing ()
	{
		GameObject passing = Make ("Passing", 0, 0, 9);
		passing.AddComponent<Animator> ();
		passing.AddComponent<InflictDamageOnPass> ().zPositionToInflictDamageFrom = 10;
		passing.GetComponent<InflictDamageOnPass> ().amountOfDamage = 30;
		Walk walk = passing.AddComponent<Walk> ();
		walk.isWalking = true;
		walk.walkSpeed = 0.6f;
		// The copy is flagged IsHit, so only the original deals damage: life falls from 50 to 20
		// by a single 30, not twice.
		GameObject hit = Object.Instantiate (passing) as GameObject;
		hit.GetComponent<Animator> ().SetBool ("IsHit", true);
		Run (1);
		Assert.Equal (50, life.life);
		Run (3);
		Assert.Equal (20, life.life);
	}
}
