/*
 * Base class for the scene tests: its constructor resets shared engine and application state, and
 * static helpers build named objects, box colliders, a manager and a player, advance frames and
 * capture console output.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts on an empty scene of the stand-in, and builds the little that its scripts need.
public abstract class SceneTest
{
	protected SceneTest ()
	{
		// xUnit makes a new instance for each test, so this reset runs before every test; the
		// assembly attribute keeps tests from running at once because this state is shared.
		Engine.Clear ();
		Application.targetFrameRate = -1;
		Application.loadedLevelName = "";
	}

	protected static GameObject Make (string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject obj = new GameObject (name);
		obj.transform.position = new Vector3 (x, y, z);
		return obj;
	}

	protected static GameObject Box (GameObject obj, string tag, float size)
	{
		obj.tag = tag;
		obj.AddComponent<BoxCollider> ().size = new Vector3 (size, size, size);
		return obj;
	}

	protected static GameParameters Manager ()
	{
		return Make ("GameManager").AddComponent<GameParameters> ();
	}

	protected static GameObject Player (int ammo, int life)
	{
		GameObject player = Make ("Player", 0, 0, 19);
		player.AddComponent<Ammo> ().ammo = ammo;
		player.AddComponent<Life> ().life = life;
		return player;
	}

	protected static void Run (int frames)
	{
		for (int i = 0; i < frames; i++) {
			Engine.Frame ();
		}
	}

	protected static string[] Output (System.Action action)
	{
		System.IO.StringWriter output = new System.IO.StringWriter ();
		System.Console.SetOut (output);
		action ();
		// Console output goes back to standard output so writes after the action are not captured.
		System.Console.SetOut (new System.IO.StreamWriter (System.Console.OpenStandardOutput ()) { AutoFlush = true });
		// If the output ends with a newline, the split leaves an empty last element.
		return output.ToString ().Split (System.Environment.NewLine);
	}
}
