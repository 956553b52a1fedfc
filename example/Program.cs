// The start: does the engine's part for one level. It presses the map's button for the level and, once the
// stand-in reports the level loaded, builds the level's scene in code (the scene files are no part of the
// project: this is the plainest scene that the scripts need, and its sizes and places are placeholders),
// then runs its frames until the scene asks for another.
//   dotnet run --project example -- LEVEL [FRAME:X,Y ...]   (each FRAME:X,Y is a left click on that frame)
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Upper bound on frames, so the run ends after 10000 frames even if no script asks for another
	/// level.
	/// </summary>
	const int frameCap = 10000;

	public static void Main (string[] args)
	{
		// args[0] must be the level number: "3" names the level "Level3" here and picks
		// Level3Settings in Build.
		string level = "Level" + args [0];
		Dictionary<int, Vector3> clicks = new Dictionary<int, Vector3> ();
		for (int i = 1; i < args.Length; i++) {
			// "45:1.5,-2" splits into "45", "1.5" and "-2", which is a left click at (1.5, -2, 0)
			// on frame 45. A later argument for the same frame replaces an earlier one.
			string[] click = args [i].Split (':', ',');
			clicks [int.Parse (click [0])] = new Vector3 (float.Parse (click [1]), float.Parse (click [2]));
		}

		SceneChange map = new GameObject ("Map").AddComponent<SceneChange> ();
		// The button method is found by name, so "Level3" calls LoadLevel3; the level number must
		// have a matching public Load method.
		typeof (SceneChange).GetMethod ("Load" + level).Invoke (map, null);
		// This frame carries out the request. Engine.Frame empties the scene, the map included,
		// and sets loadedLevelName, so Build must come after it or its objects would be cleared
		// too.
		Engine.Frame ();

		Build (int.Parse (args [0]), out Text ammoText, out Text timerText, out Life life, out Transform enemies);
		// The loop stops at frameCap, or sooner when a script asks for another level, because the
		// end of that frame changes loadedLevelName.
		for (int frame = 1; frame <= frameCap && Application.loadedLevelName == level; frame++) {
			Vector3 click;
			if (clicks.TryGetValue (frame, out click)) {
				// Engine.Click only queues the click; the Frame just below reads it as the mouse
				// going down at (x, y).
				Engine.Click (click.x, click.y);
			}
			Engine.Frame ();
			if (frame % 30 == 0) {
				System.Console.WriteLine ("frame " + frame + ": ammo " + ammoText.text + ", timer " + timerText.text + ", life " + life.life + ", enemies " + enemies.childCount);
			}
		}
		// Prints the level that was asked for, or this level itself if frameCap ran out first.
		System.Console.WriteLine (Application.loadedLevelName);
	}

	static void Build (int level, out Text ammoText, out Text timerText, out Life life, out Transform enemies)
	{
		GameObject gameManager = new GameObject ("GameManager");
		gameManager.AddComponent<GameParameters> ();
		gameManager.AddComponent<SetFrameRateTo30> ();
		// The settings class is looked up by name in the assembly that defines LevelSettings, for
		// example Level3Settings for level 3.
		LevelSettings settings = (LevelSettings)gameManager.AddComponent (typeof (LevelSettings).Assembly.GetType ("Level" + level + "Settings"));

		// Clicks become rays that start at the camera's position plus (x, y) and run toward -z, so
		// a click at (1, 2) starts at (1, 2, 20).
		GameObject mainCamera = Place (new GameObject ("Main Camera"), 0, 0, 20);
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera> ();

		GameObject player = Place (new GameObject ("Player"), 0, 0.5f, 19);
		Ammo ammo = player.AddComponent<Ammo> ();
		ammo.ammo = settings.GetAmmo ();
		life = player.AddComponent<Life> ();
		life.life = settings.GetLife ();
		player.AddComponent<Animator> ().Play ("Base Layer.BilloBobing");
		Fire fire = player.AddComponent<Fire> ();
		fire.ammo = ammo;
		// The bullet prefabs sit at the player's place and are then taken out of the scene.
		// Instantiate copies that position, so each shot starts from the player.
		fire.bulletToObjectPrefab = Place (new GameObject ("Bullet"), 0, 0.5f, 19);
		fire.bulletToObjectPrefab.AddComponent<MoveToward> ().speed = 1;
		fire.bulletToPointPrefab = Place (new GameObject ("Bullet"), 0, 0.5f, 19);
		fire.bulletToPointPrefab.AddComponent<MoveToPoint> ().speed = 1;
		// Their components were added while the objects were still in the scene, so these prefabs
		// have already had Awake.
		Engine.Prefab (fire.bulletToObjectPrefab);
		Engine.Prefab (fire.bulletToPointPrefab);
		player.AddComponent<GameOver> ().life = life;

		CheckForWin enemyManager = new GameObject ("Enemies").AddComponent<CheckForWin> ();
		CreateEnemies createEnemies = enemyManager.gameObject.AddComponent<CreateEnemies> ();
		// The enum is cast from the level minus one, so level 1 selects value 0, the enum's
		// default.
		createEnemies.level = (CreateEnemies.LevelSelect)(level - 1);
		createEnemies.enemyManager = enemyManager;
		createEnemies.enemies = new GameObject[] { Enemy ("Enemy", 0.3f, 0.4f), Enemy ("Big Enemy", 0.5f, 0.6f) };
		enemies = enemyManager.transform;

		CreateFruit createFruit = new GameObject ("Fruit").AddComponent<CreateFruit> ();
		createFruit.level = (CreateFruit.LevelSelect)(level - 1);
		createFruit.minX = -0.75f;
		createFruit.maxX = 0.75f;
		GameObject acorn = Fruit ("Acorn");
		acorn.AddComponent<HitAcorn> ().ammoContained = acorn.AddComponent<AmmoContained> ();
		GameObject apple = Fruit ("Apple");
		apple.AddComponent<HitApple> ().lifeContained = apple.AddComponent<LifeContained> ();
		createFruit.gameObjects = new GameObject[] { acorn, apple };

		CreateScenicObjects scenery = new GameObject ("Scenery").AddComponent<CreateScenicObjects> ();
		GameObject tree = Thing ("Tree", 2);
		tree.AddComponent<ScenicObject> ();
		scenery.scenicObjects = new GameObject[] { tree };
		scenery.newObjectAppearancePercentage = 0.1f;
		scenery.rightInsideMargin = scenery.leftInsideMargin = 2;
		scenery.rightOutsideMargin = scenery.leftOutsideMargin = 5;

		GroundManagement groundManagement = new GameObject ("Ground").AddComponent<GroundManagement> ();
		groundManagement.parentObject = groundManagement.gameObject;
		// A single ground tile prefab: a 6 × 1 × 36 box tagged Ground. Its own object is left out
		// of the scene.
		groundManagement.groundObjects = Box (new GameObject ("Ground Tile"), 6, 1, 36);
		groundManagement.groundObjects.tag = "Ground";
		groundManagement.groundObjects.AddComponent<NormalMotion> ();
		groundManagement.groundObjects.AddComponent<CreateNewGround> ();
		Engine.Prefab (groundManagement.groundObjects);
		groundManagement.startY = -0.5f;
		groundManagement.startZ = 0;
		Box (Place (new GameObject ("newGroundTrigger"), 2.9f, -0.5f, 0), 0.1f, 0.1f, 0.1f);
		Box (Place (new GameObject ("deleteTrigger"), 2.9f, -0.5f, 60), 0.1f, 0.1f, 0.1f);
		// The sky box spans z -29.5 to -28.5. A click ray from the camera at z 20 meets it at
		// distance 48.5, if the ray reaches that far, nothing nearer lies in its path, and x and y
		// are within ±50.
		Box (Place (new GameObject ("Sky"), 0, 0, -29), 100, 100, 1).tag = "Sky";

		ammoText = new GameObject ("Ammo Text").AddComponent<Text> ();
		AmmoUpdater ammoUpdater = ammoText.gameObject.AddComponent<AmmoUpdater> ();
		ammoUpdater.ammo = ammo;
		ammoUpdater.text = ammoText;
		timerText = new GameObject ("Timer Text").AddComponent<Text> ();
		TimerUpdate timerUpdate = timerText.gameObject.AddComponent<TimerUpdate> ();
		timerUpdate.text = timerText;
		// The timer starts from the sum of the two tick counts. With 1500 and 300 its text reads
		// 1799 after the first frame, as HudTests shows for 100 and 20.
		timerUpdate.numberOfTicksTellLastEnemy = 1500;
		timerUpdate.numberOfTicksPastEnemySpawn = 300;
		LifeBarAdjuster lifeBar = new GameObject ("Life Bar").AddComponent<LifeBarAdjuster> ();
		lifeBar.progressBar = lifeBar.gameObject;
		lifeBar.barData = life;
		lifeBar.minY = -100;
		lifeBar.colorChangeImage = lifeBar.gameObject.AddComponent<Image> ();
	}

	static GameObject Enemy (string name, float width, float height)
	{
		// The collider is as deep as it is wide.
		GameObject enemy = Box (new GameObject (name), width, height, width);
		enemy.tag = "Enemy";
		Dimensions dimensions = enemy.AddComponent<Dimensions> ();
		dimensions.xSize = width;
		dimensions.ySize = height;
		enemy.AddComponent<Animator> ().Play ("Base Layer.Walk");
		enemy.AddComponent<HitEnemy> ();
		enemy.AddComponent<Walk> ();
		enemy.AddComponent<NormalMotion> ().moveForward = false;
		enemy.AddComponent<StandardMultiFadeIn> ();
		enemy.AddComponent<InflictDamageOnPass> ().zPositionToInflictDamageFrom = 15;
		enemy.AddComponent<RemoveObjectOutOfCamera> ();
		// Components added above had Awake while the enemy was in the scene; after Prefab, only
		// its clones take part in frames.
		Engine.Prefab (enemy);
		return enemy;
	}

	static GameObject Fruit (string name)
	{
		GameObject fruit = Box (Thing (name, 0.1f), 0.1f, 0.1f, 0.1f);
		fruit.tag = "Fruit";
		return fruit;
	}

	static GameObject Thing (string name, float size)
	{
		GameObject thing = new GameObject (name);
		// Renderer.bounds is a field, so its size can be set in place; here it is a cube with the
		// given edge.
		thing.AddComponent<Renderer> ().bounds.size = new Vector3 (size, size, size);
		thing.AddComponent<NormalMotion> ();
		thing.AddComponent<RemoveObjectOutOfCamera> ();
		// Fruit adds its box and its scripts after this call. Components added to an object
		// outside the scene get no Awake, but each clone gets Awake when Instantiate puts it into
		// the scene.
		Engine.Prefab (thing);
		return thing;
	}

	static GameObject Box (GameObject obj, float x, float y, float z)
	{
		// Box and Place return their argument so that calls can be nested.
		obj.AddComponent<BoxCollider> ().size = new Vector3 (x, y, z);
		return obj;
	}

	static GameObject Place (GameObject obj, float x, float y, float z)
	{
		obj.transform.position = new Vector3 (x, y, z);
		return obj;
	}
}
