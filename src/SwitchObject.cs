using UnityEngine;

/// <summary>
/// Every switchTime seconds it shows the next of its states and hides the others.
/// </summary>
public class SwitchObject : MonoBehaviour {
	public GameObject[] states;
	public float switchTime = 1.0f;
	protected float lastSwitch;
	protected int currentState;

	public void show() {
		gameObject.SetActive(true);
	}

	public void hide() {
		gameObject.SetActive(false);
	}

	public void handleSwitch() {
		if (Time.time - lastSwitch >= switchTime) {
			lastSwitch = Time.time;
			currentState = (currentState + 1) % states.Length;

			for (int a = 0; a < states.Length; a++) {
				states[a].SetActive(a == currentState);
			}
		}
	}
}
