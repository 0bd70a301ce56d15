using UnityEngine;
using System.Collections;

public class InGameScreen : GameScreen {
	public Transform bar;
	public TextMesh collectedText;
	public TextMesh scoreText;
	protected float punchScale = 1.2f;
	protected float punchTime = 0.1f;

	public void updateBar(float val) {
		bar.localScale.x = val;
	}

	public void punchBar() {
		StartCoroutine(punch());
	}

	/// <summary>
	/// Enlarges the bar for punchTime, then puts back the scale it had.
	/// </summary>
	private IEnumerator punch() {
		Vector3 scale = bar.localScale;
		bar.localScale = scale * punchScale;
		yield return new WaitForSeconds(punchTime);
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
