using UnityEngine;

/// <summary>
/// The coins bar sits on a UIPanel of its own; dailyText may be left empty.
/// </summary>
public class CoinsBar : MonoBehaviour {
	public TextMesh coinsText;
	public TextMesh dailyText;

	public void updateValue(int g, int daily, bool bring) {
		coinsText.text = "" + g;

		if (dailyText != null) {
			dailyText.text = "" + daily;
		}

		if (bring) {
			GetComponent<UIPanel>().BringIn();
		}
	}
}
