// Stand-in for the EZ GUI library: panels shown and hidden at once, sprites that keep their colour,
// and placement of an object at a screen point.
using UnityEngine;

public class UIPanel : MonoBehaviour {
	public void BringIn() { gameObject.SetActive(true); }
	public void Dismiss() { gameObject.SetActive(false); }
}

public class PackedSprite : MonoBehaviour {
	public Color color;

	public void SetColor(Color c) { color = c; }
}

public class EZScreenPlacement : MonoBehaviour {
	public Camera renderCamera;
	public Vector3 screenPos;

	public void PositionOnScreen() { transform.position = renderCamera.ScreenToWorldPoint(screenPos); }
}
