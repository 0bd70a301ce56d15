/*
 * Start screen extras: a treasure marker shown only for a non-null building, a logo toggled on
 * call, and a level bar scaled by progress.
 */
using UnityEngine;

public class StartScreen : GameScreen {
	public GameObject treasureMarker;
	public GameObject logo;
	public Transform levelBar;
	public TextMesh levelText;

	public void updateForTreasure(TreasureBuilding tres) {
		treasureMarker.SetActive(tres != null);
	}

	public void hideLogo() {
		logo.SetActive(false);
	}

	public void showLogo() {
		logo.SetActive(true);
	}

	public void updateLevelBar(float levelPro, int level) {
		levelBar.localScale.x = levelPro;
		levelText.text = "" + level;
	}
}
