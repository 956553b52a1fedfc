// Stand-in for the Unity engine: the host's part, which runs the scene's frames as Unity runs the scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
		}

		internal static List<GameObject> scene = new List<GameObject> ();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		static List<Routine> routines = new List<Routine> ();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)> ();
		static Vector3? click;
		static int frameCount;

		// Runs one frame: Start, Update, coroutines, triggers, then what was destroyed and the level asked for.
		public static void Frame ()
		{
			Input.mouseDown = click.HasValue;
			Input.mousePosition = click.GetValueOrDefault ();
			click = null;
			List<GameObject> objects = new List<GameObject> (scene);
			foreach (MonoBehaviour behaviour in Behaviours (objects)) {
				if (started.Add (behaviour)) {
					Call (behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours (objects)) {
				if (started.Contains (behaviour)) {
					Call (behaviour, "Update");
				}
			}
			foreach (Routine routine in routines.ToArray ()) {
				if (!routine.owner || !routine.owner.gameObject.activeInHierarchy) {
					routines.Remove (routine);
				} else if (frameCount >= routine.frame) {
					Step (routine);
				}
			}
			Touch ();
			foreach (GameObject obj in scene.FindAll (obj => obj.destroyed)) {
				scene.Remove (obj);
				obj.transform.parent = null;
			}
			frameCount++;
			string level = Application.levelToLoad;
			if (level != null) {
				Clear ();
				Application.loadedLevelName = level;
			}
		}

		// In the next frame, GetMouseButtonDown(0) is true and mousePosition is (x, y, 0).
		public static void Click (float x, float y)
		{
			click = new Vector3 (x, y);
		}

		// Takes an object out of the scene, so that it only serves Instantiate.
		public static void Prefab (GameObject obj)
		{
			scene.Remove (obj);
		}

		public static void Clear ()
		{
			scene.Clear ();
			started.Clear ();
			routines.Clear ();
			touching.Clear ();
			click = null;
			Application.levelToLoad = null;
		}

		internal static GameObject Clone (GameObject original)
		{
			GameObject clone = new GameObject (original.name + "(Clone)");
			clone.tag = original.tag;
			clone.transform.position = original.transform.position;
			clone.transform.localScale = original.transform.localScale;
			clone.transform.eulerAngles = original.transform.eulerAngles;
			// Only the object's own components are copied; unlike Unity's Instantiate, children
			// under its transform are not cloned.
			foreach (Component component in original.components) {
				if (!(component is Transform)) {
					Component copy = component.Copy ();
					copy.gameObject = clone;
					clone.components.Add (copy);
				}
			}
			foreach (Component copy in clone.components.ToArray ()) {
				Awake (copy);
			}
			return clone;
		}

		internal static void Awake (Component component)
		{
			if (component is MonoBehaviour && scene.Contains (component.gameObject) && component.gameObject.activeInHierarchy) {
				Call (component, "Awake");
			}
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			routines.Add (routine);
			Step (routine);
		}

		internal static List<BoxCollider> Colliders ()
		{
			List<BoxCollider> boxes = new List<BoxCollider> ();
			foreach (GameObject obj in scene) {
				BoxCollider box = obj.GetComponent<BoxCollider> ();
				if (box != null && box.enabled && obj.activeInHierarchy) {
					boxes.Add (box);
				}
			}
			return boxes;
		}

		static IEnumerable<MonoBehaviour> Behaviours (List<GameObject> objects)
		{
			foreach (GameObject obj in objects) {
				foreach (Component component in obj.components.ToArray ()) {
					if (component is MonoBehaviour && obj.activeInHierarchy) {
						yield return (MonoBehaviour)component;
					}
				}
			}
		}

		static void Call (Component component, string method, params object[] args)
		{
			MethodInfo info = component.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null) {
				// An exception from a script message propagates out of Frame here; Unity logs it
				// and goes on with the frame.
				info.Invoke (component, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}

		// A coroutine goes on to its next yield; WaitForSeconds is counted in frames of 1/targetFrameRate seconds.
		static void Step (Routine routine)
		{
			if (!routine.steps.MoveNext ()) {
				routines.Remove (routine);
				return;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			int framesPerSecond = Application.targetFrameRate > 0 ? Application.targetFrameRate : 30;
			routine.frame = frameCount + (wait == null ? 1 : (int)Math.Ceiling (wait.seconds * framesPerSecond - 0.001));
		}

		// OnTriggerEnter on both objects when two enabled boxes begin to overlap.
		static void Touch ()
		{
			List<BoxCollider> boxes = Colliders ();
			HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)> ();
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count; j++) {
					// Unlike Unity, no Rigidbody or isTrigger flag is needed, and OnTriggerStay
					// and OnTriggerExit are never sent.
					if (boxes [i].Overlaps (boxes [j]) && now.Add ((boxes [i], boxes [j])) && !touching.Contains ((boxes [i], boxes [j]))) {
						Trigger (boxes [i], boxes [j]);
						Trigger (boxes [j], boxes [i]);
					}
				}
			}
			touching = now;
		}

		static void Trigger (Collider own, Collider other)
		{
			foreach (Component component in own.gameObject.components.ToArray ()) {
				if (component is MonoBehaviour) {
					Call (component, "OnTriggerEnter", other);
				}
			}
		}
	}
}
