// Stand-in for the LeanTween tweening library: linear moves only, each run frame by frame by a small
// component on the moved object, which removes itself at the end. As in the library, a tween goes on
// while its object is inactive.
using UnityEngine;
using System.Collections;

public class LeanTween {
	public static void move(GameObject gameObject, Vector3 to, float time) {
		start(gameObject, to, null, time);
	}

	/// <summary>Moves toward where target stands each frame.</summary>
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
