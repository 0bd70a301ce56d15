// The host's loop, standing in for the engine's player: it keeps the scene and runs its frames.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		internal static List<GameObject> roots = new List<GameObject>();
		internal static int frame;

		internal static List<T> all<T>() {
			return roots.SelectMany(r => r.transform.GetComponentsInChildren<T>()).ToList();
		}

		/// <summary>Behaviours added during a frame begin on the next.</summary>
		public static void Step(float deltaTime) {
			frame++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> behaviours = all<MonoBehaviour>();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started && b.gameObject.activeInHierarchy)) {
				b.started = true;
				b.call("Start");
			}
			foreach (MonoBehaviour b in behaviours.Where(b => b.started && b.gameObject.activeInHierarchy)) {
				b.call("Update");
			}
			foreach (MonoBehaviour b in behaviours) {
				b.resumeRoutines();
			}
			Input.keys.Clear();
		}

		/// <summary>As loading a new scene does.</summary>
		public static void Clear() {
			roots.Clear();
			Time.time = 0;
			Input.keys.Clear();
		}
	}
}
