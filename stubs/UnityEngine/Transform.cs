// Stand-in for the Unity engine's Transform: position in a hierarchy, with no rotation.
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		internal List<Transform> children = new List<Transform>();
		protected Transform parentTransform;

		public Vector3 position {
			// Parent scale is ignored here, unlike Unity, where it scales the local position.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Keeps the world position.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 pos = position;
				if (parentTransform == null) {
					Engine.roots.Remove(gameObject);
				} else {
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value == null) {
					Engine.roots.Add(gameObject);
				} else {
					value.children.Add(this);
				}
				position = pos;
			}
		}
	}
}
