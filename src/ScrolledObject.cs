using UnityEngine;

/// <summary>
/// Scrolls its object vertically between min and max, by a call or by dragging the pointer.
/// </summary>
public class ScrolledObject : MonoBehaviour {
	public float min;
	public float max;
	public Camera guiCamera;
	protected bool dragging;
	protected float lastY;

	public void scrollTo(float y, float time) {
		Vector3 pos = transform.position;
		pos.y = Mathf.Clamp(y, min, max);

		if (time == 0.0f) {
			transform.position = pos;
		} else {
			LeanTween.move(gameObject, pos, time);
		}
	}

	public void scrollToMin(float time) {
		scrollTo(min, time);
	}

	/// <summary>
	/// The pointer's vertical movement, from pixels into units by the camera.
	/// </summary>
	public void handleTouch() {
		if (Input.GetMouseButton(0)) {
			if (dragging) {
				float units = (Input.mousePosition.y - lastY) * 2 * guiCamera.orthographicSize / Screen.height;
				scrollTo(transform.position.y + units, 0.0f);
			}
			lastY = Input.mousePosition.y;
		}
		dragging = Input.GetMouseButton(0);
	}
}
