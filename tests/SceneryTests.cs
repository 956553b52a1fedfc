/*
 * Tests for objects that are spawned, moved and removed by frame: scenery placed beside the track,
 * ground tiles laid and copied through triggers, fruit made per level, and objects removed by
 * depth or by time. Each test sets the public fields on components it adds, runs frames and then
 * checks names, parents and positions of the resulting clones.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SceneryTests : SceneTest
{
	/// <summary>
	/// Gives the object a renderer bound of the given size and registers it as a prefab, so the
	/// scripts under test can clone it.
	/// </summary>
	static GameObject Sized (string name, float size)
	{
		GameObject obj = Make (name);
		obj.AddComponent<Renderer> ().bounds.size = new Vector3 (size, size, size);
		Engine.Prefab (obj);
		return obj;
	}

	[Fact]
	public void EachFrameAScenicObjectAppearsOnOneSideWithinItsMarginsAndTakesItsOwnTurn ()
	{
		Manager ();
		// A fixed seed makes the sides and turns drawn over the 20 frames the same on every run.
		Random.seed = 7;
		GameObject tree = Sized ("Tree", 0.5f);
		tree.AddComponent<ScenicObject> ();
		CreateScenicObjects scenery = Make ("Scenery").AddComponent<CreateScenicObjects> ();
		scenery.scenicObjects = new[] { tree };
		scenery.newObjectAppearancePercentage = 10;
		scenery.rightInsideMargin = 1;
		scenery.rightOutsideMargin = 2;
		scenery.leftInsideMargin = 3;
		scenery.leftOutsideMargin = 4;
		List<float> sides = new List<float> (), turns = new List<float> ();
		for (int i = 0; i < 20; i++) {
			Run (1);
			Transform clone = GameObject.Find ("Tree(Clone)").transform;
			// Renaming each clone makes the next Find return only the clone made in the following
			// frame; the Null check after the loop shows that no frame left an extra one.
			clone.gameObject.name = "seen";
			Assert.Same (scenery.transform, clone.parent);
			// The test expects x in one of two bands one unit wide, at -2.25 to -1.25 or 3.25 to
			// 4.25, for these margins and a 0.5 bound.
			Assert.True (clone.position.x >= -2.25f && clone.position.x <= -1.25f || clone.position.x >= 3.25f && clone.position.x <= 4.25f);
			Assert.Equal (0.25f, clone.position.y, 0.0001f);
			sides.Add (System.Math.Sign (clone.position.x));
			turns.Add (clone.transform.eulerAngles.y);
		}
		Assert.Null (GameObject.Find ("Tree(Clone)"));
		// Only the clones are turned; the prefab keeps a y angle of 0.
		Assert.Equal (0, tree.transform.eulerAngles.y);
		Assert.Contains (-1, sides);
		Assert.Contains (1, sides);
		Assert.Contains (0, turns);
		Assert.Contains (180, turns);
	}

	[Fact]
	public void GroundIsLaidAndEachTileLeavesACopyBehindItAtNewGroundTriggerAndGoesAtDeleteTrigger ()
	{
		GameObject tile = Box (Make ("Ground"), "Ground", 36);
		tile.AddComponent<CreateNewGround> ();
		Engine.Prefab (tile);
		GroundManagement groundManagement = Make ("Grounds").AddComponent<GroundManagement> ();
		groundManagement.groundObjects = tile;
		groundManagement.parentObject = groundManagement.gameObject;
		Run (1);
		Transform laid = GameObject.Find ("Ground(Clone)").transform;
		Assert.Same (groundManagement.transform, laid.parent);
		Assert.Equal (new Vector3 (0, -590.9808f, 2902.722f), laid.position);

		// The trigger sits at the laid tile's position, so it overlaps that tile; the copy lands
		// one tile length, 36, behind it in z.
		Box (Make ("newGroundTrigger", 0, -590.9808f, 2902.722f), "Untagged", 1);
		Run (1);
		Assert.Equal (new Vector3 (0, -590.9808f, 2902.722f - 36), GameObject.Find ("Ground(Clone)(Clone)").transform.position);

		Box (Make ("deleteTrigger", 0, -590.9808f, 2902.722f), "Untagged", 1);
		Run (1);
		Assert.Null (GameObject.Find ("Ground(Clone)"));
		// The tile goes at the delete trigger, and its copy is not one of the parent's children,
		// so the count is 0.
		Assert.Equal (0, groundManagement.transform.childCount);

		Make ("Moving").AddComponent<GroundMoving> ().cloneObject = tile;
		Run (1);
		// GroundMoving's clone of the prefab at the origin ends one tile length, 36, back in z.
		Assert.Equal (new Vector3 (0, 0, -36), GameObject.Find ("Ground(Clone)").transform.position);
	}

	[Fact]
	public void Level2FirstFruitIsAnAppleAtItsRowAndLevel3sAnAcorn ()
	{
		Manager ();
		GameObject[] fruit = { Sized ("Acorn", 0.1f), Sized ("Apple", 0.2f) };
		CreateFruit level2 = Make ("Fruit").AddComponent<CreateFruit> ();
		level2.level = CreateFruit.LevelSelect.Level2;
		level2.gameObjects = fruit;
		level2.minX = -1;
		level2.maxX = 3;
		CreateFruit level3 = Make ("Fruit").AddComponent<CreateFruit> ();
		level3.level = CreateFruit.LevelSelect.Level3;
		level3.gameObjects = fruit;
		Run (1);
		// No apple exists after the first frame; it appears after the second.
		Assert.Null (GameObject.Find ("Apple(Clone)"));
		Run (1);
		Transform apple = GameObject.Find ("Apple(Clone)").transform;
		Assert.Same (level2.transform, apple.parent);
		// x of 1 lies midway between minX -1 and maxX 3.
		Assert.Equal (new Vector3 (1, 0.0485f + 0.1f, -16.75057f), apple.position);
		Assert.NotNull (GameObject.Find ("Acorn(Clone)"));
	}

	[Fact]
	public void ObjectsGoAtTheirZOrAfterTheirSeconds ()
	{
		// At 10 frames per second, 20 frames make the 2 seconds of killInSeconds, so the shot
		// still exists after 20 frames and is gone after the 21st.
		Application.targetFrameRate = 10;
		GameObject far = Make ("Far", 0, 0, 23.9f);
		far.AddComponent<RemoveObjectOutOfCamera> ();
		Make ("Shot").AddComponent<DeleteIn> ().killInSeconds = 2;
		Run (20);
		Assert.NotNull (GameObject.Find ("Far"));
		Assert.NotNull (GameObject.Find ("Shot"));
		// The object at z 23.9 stays; it goes once its z reaches 24.
		far.transform.position = new Vector3 (0, 0, 24);
		Run (1);
		Assert.Null (GameObject.Find ("Far"));
		Assert.Null (GameObject.Find ("Shot"));
	}
}
