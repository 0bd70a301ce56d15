/*
 * Updates the in-game bar's x scale, the score text and a collected-coins label placed at a screen
 * point, and can briefly enlarge the bar.
 */
using UnityEngine;
using System.Collections;

public class InGameScreen : GameScreen {
	public Transform bar;
	public TextMesh collectedText;
	public TextMesh scoreText;

	public void updateBar(float val) {
		bar.localScale.x = val;
	}

	public void punchBar() {
		StartCoroutine(punch());
	}

	private IEnumerator punch() {
		Vector3 scale = bar.localScale;
		// Every axis grows by a fifth, e.g. (1, 1, 1) to (1.2, 1.2, 1.2), until restored after 0.1
		// seconds.
		bar.localScale = scale * 1.2f;
		yield return new WaitForSeconds(0.1f);
		bar.localScale = scale;
	}

	public void showCollected(int coins, Vector3 screenSpace, Camera cam) {
		collectedText.text = "+" + coins;
		collectedText.transform.position = cam.ScreenToWorldPoint(screenSpace);
	}

	public void updateScore(int scr) {
		scoreText.text = "" + scr;
	}
}
