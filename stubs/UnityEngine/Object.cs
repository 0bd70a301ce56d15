// Stand-in for the Unity engine's Object, GameObject and Component: named objects in a hierarchy.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Copies only the object's own components, shallowly, without children or Awake; Unity
		/// clones the whole hierarchy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name);
			foreach (Component c in source.components.Where(c => !(c is Transform))) {
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			return copy;
		}

		/// <summary>
		/// Acts at once here; Unity waits for the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj is GameObject go) {
				go.transform.parent = null;
				Engine.roots.Remove(go);
			} else {
				Component c = (Component)obj;
				c.gameObject.components.Remove(c);
			}
		}
	}

	public class GameObject : Object {
		public Transform transform;
		public int layer;
		internal List<Component> components = new List<Component>();
		protected bool active = true;

		public GameObject(string name) {
			this.name = name;
			Engine.roots.Add(this);
			transform = AddComponent<Transform>();
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { active = value; }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>Awake runs at once, as when the engine loads an object.</summary>
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			(c as MonoBehaviour)?.call("Awake");
			return c;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public T[] GetComponentsInChildren<T>() {
			List<T> found = gameObject.components.OfType<T>().ToList();
			foreach (Transform child in transform.children) {
				found.AddRange(child.GetComponentsInChildren<T>());
			}
			return found.ToArray();
		}
	}
}
