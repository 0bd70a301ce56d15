/*
 * init bounds the scrolled content between the smallest and largest scroll offset over all
 * checkpoints, so every checkpoint can be reached; scrollTo finds one by world and index.
 */
using UnityEngine;

/// <summary>
/// The checkpoints lie on the scrolled content. Scrolling brings a checkpoint to y 0.
/// </summary>
public class Map : MonoBehaviour {
	public ScrolledObject scrolled;
	public Transform[] checkpoints;
	public int checksPerWorld;

	public void init() {
		scrolled.min = scrolled.max = scrollFor(checkpoints[0]);
		foreach (Transform t in checkpoints) {
			scrolled.min = System.Math.Min(scrolled.min, scrollFor(t));
			scrolled.max = System.Math.Max(scrolled.max, scrollFor(t));
		}
	}

	protected float scrollFor(Transform t) {
		// E.g. content at y 0 and a checkpoint at y -4 give 4.
		return scrolled.transform.position.y - t.position.y;
	}

	public void scrollTo(int world, int check, bool immed) {
		// World 1, check 2, at three per world, is index 5.
		scrollToTransform(checkpoints[world * checksPerWorld + check], 0.3f, immed);
	}

	public void scrollToTransform(Transform t, float time, bool immed) {
		scrolled.scrollTo(scrollFor(t), immed ? 0.0f : time);
	}
}
