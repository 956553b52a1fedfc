// Stand-in for the Unity engine: the built-in components that the scripts use. No drawing, sound or
// animation clips: a renderer only holds the size that the scene gives it, and an animator only its state.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public Bounds bounds;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3 (1, 1, 1);

		internal bool Overlaps (BoxCollider other)
		{
			Vector3 gap = transform.position - other.transform.position;
			return Math.Abs (gap.x) * 2 < size.x + other.size.x && Math.Abs (gap.y) * 2 < size.y + other.size.y && Math.Abs (gap.z) * 2 < size.z + other.size.z;
		}

		internal bool Meets (Ray ray, out float distance)
		{
			Vector3 centre = transform.position;
			float far = float.MaxValue;
			distance = 0;
			return Slab (ray.origin.x, ray.direction.x, centre.x, size.x, ref distance, ref far)
				&& Slab (ray.origin.y, ray.direction.y, centre.y, size.y, ref distance, ref far)
				&& Slab (ray.origin.z, ray.direction.z, centre.z, size.z, ref distance, ref far);
		}

		static bool Slab (float origin, float direction, float centre, float size, ref float near, ref float far)
		{
			float min = centre - size / 2, max = centre + size / 2;
			if (direction == 0) {
				return origin >= min && origin <= max;
			}
			float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
			near = Math.Max (near, Math.Min (t1, t2));
			far = Math.Min (far, Math.Max (t1, t2));
			return near <= far;
		}
	}

	public static class Physics
	{
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit ();
			float nearest = maxDistance, distance;
			foreach (BoxCollider box in Engine.Colliders ()) {
				if (box.Meets (ray, out distance) && distance <= nearest) {
					nearest = distance;
					hit.transform = box.transform;
					hit.point = ray.origin + ray.direction * distance;
				}
			}
			return hit.transform != null;
		}
	}

	public class Camera : Component
	{
		public static Camera main {
			// Unity gives null when no active camera is tagged MainCamera; this stub throws a
			// NullReferenceException instead.
			get { return Engine.scene.Find (obj => obj.tag == "MainCamera" && obj.activeInHierarchy).GetComponent<Camera> (); }
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			// The ray starts at the camera plus the screen point and always runs along -z; in
			// Unity the ray goes through the camera's projection.
			return new Ray (transform.position + new Vector3 (position.x, position.y), new Vector3 (0, 0, -1));
		}
	}

	public struct AnimatorStateInfo
	{
		public int nameHash;
	}

	public class Animator : Component
	{
		int state;
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public static int StringToHash (string name)
		{
			// string.GetHashCode in .NET Core differs from one run to the next, unlike Unity's
			// fixed hash.
			return name.GetHashCode ();
		}

		public void Play (string stateName)
		{
			state = StringToHash (stateName);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex)
		{
			return new AnimatorStateInfo { nameHash = state };
		}

		public void SetBool (string name, bool value)
		{
			bools [name] = value;
		}

		public bool GetBool (string name)
		{
			bool value;
			bools.TryGetValue (name, out value);
			return value;
		}

		internal override Component Copy ()
		{
			Animator copy = (Animator)base.Copy ();
			copy.bools = new Dictionary<string, bool> (bools);
			return copy;
		}
	}
}
