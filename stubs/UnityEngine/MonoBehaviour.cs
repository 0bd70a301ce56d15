// Stand-in for the Unity engine's MonoBehaviour: Awake, Start and Update by name, and coroutines.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class MonoBehaviour : Component {
		internal bool started;
		protected List<(IEnumerator routine, int frame, float time)> routines = new List<(IEnumerator, int, float)>();

		internal void call(string method) {
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}

		/// <summary>
		/// Returns nothing here, unlike Unity, which returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) {
			advance(routine);
		}

		public void StopAllCoroutines() {
			routines.Clear();
		}

		protected void advance(IEnumerator routine) {
			if (routine.MoveNext()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				routines.Add((routine, Engine.frame, Time.time + (wait == null ? 0 : wait.seconds)));
			}
		}

		internal void resumeRoutines() {
			foreach (var due in routines.ToArray()) {
				if (due.frame < Engine.frame && due.time <= Time.time && routines.Remove(due)) {
					advance(due.routine);
				}
			}
		}
	}
}
