using UnityEngine;
using System.Collections;
using GameToolkit.Localization;

/// <summary>
/// warnings is indexed by WarningType.
/// </summary>
public class WarningScreen : GameScreen {
	public WarningType currentType;
	public LocalizedText[] warnings;
	public TextMesh text;

	public void showWarning(WarningType type, float time, bool red) {
		showText(warnings[(int)type], time, red);
		currentType = type;
	}

	/// <summary>
	/// A new text restarts the time, so an earlier one doesn't hide it.
	/// </summary>
	public void showText(string message, float time, bool red) {
		text.text = message;
		text.color = red ? Color.red : Color.white;
		show();
		StopAllCoroutines();
		StartCoroutine(scheduledHide(time));
	}

	private IEnumerator scheduledHide(float time) {
		yield return new WaitForSeconds(time);
		hide();
	}

	public override void hide() {
		base.hide();
		currentType = WarningType.NONE;
	}
}
