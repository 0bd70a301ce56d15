// Stand-in for the LeanTween tweening library: linear moves, run by a component on the moved object
// that goes on, as in the library, while the object is inactive.
using UnityEngine;
using System.Collections;

public class LeanTween {
	public static void move(GameObject gameObject, Vector3 to, float time) {
		start(gameObject, to, null, time);
	}

	public static void move(GameObject gameObject, Transform target, float time) {
		start(gameObject, Vector3.zero, target, time);
	}

	static void start(GameObject gameObject, Vector3 to, Transform target, float time) {
		LeanTweenMove tween = gameObject.AddComponent<LeanTweenMove>();
		tween.StartCoroutine(tween.run(to, target, time));
	}
}

public class LeanTweenMove : MonoBehaviour {
	public IEnumerator run(Vector3 to, Transform target, float time) {
		Vector3 from = transform.position;
		for (float elapsed = 0; elapsed < time; elapsed += Time.deltaTime) {
			transform.position = Vector3.Lerp(from, target == null ? to : target.position, elapsed / time);
			yield return null;
		}
		transform.position = target == null ? to : target.position;
		Destroy(this);
	}
}
