// Stand-in for the Unity engine: objects of the scene and their components.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool (Object obj)
		{
			return (object)obj != null && !obj.destroyed;
		}

		public static Object Instantiate (Object original)
		{
			// Only a GameObject can be passed here; Unity also accepts a component and clones its
			// object.
			return Engine.Clone ((GameObject)original);
		}

		public static void Destroy (Object obj)
		{
			obj.destroyed = true;
			// Unlike Unity, passing a component here fails the cast instead of removing that
			// component alone, and child objects are not destroyed with their parent.
			foreach (Component component in ((GameObject)obj).components) {
				component.destroyed = true;
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public Renderer renderer { get { return gameObject.renderer; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		internal virtual Component Copy ()
		{
			return (Component)MemberwiseClone ();
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartCoroutine (this, routine);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal bool active = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			Engine.scene.Add (this);
			transform = AddComponent<Transform> ();
		}

		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public static GameObject Find (string name)
		{
			return Engine.scene.Find (obj => obj.name == name && obj.activeInHierarchy);
		}

		public T GetComponent<T> ()
		{
			foreach (Component component in components) {
				if (component is T) {
					return (T)(object)component;
				}
			}
			return default (T);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (System.Type type)
		{
			Component component = (Component)System.Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			Engine.Awake (component);
			return component;
		}

		public void SetActive (bool value)
		{
			active = value;
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 eulerAngles;
		Transform parentTransform;
		List<Transform> children = new List<Transform> ();

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 keep = position;
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
				position = keep;
			}
		}

		public int childCount { get { return children.Count; } }

		public void Rotate (Vector3 axis, float angle)
		{
			eulerAngles += axis * angle;
		}
	}
}
