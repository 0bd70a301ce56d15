/*
 * Fills the end screen: init writes seven numbers into values, scales the progress bar, shows
 * continue only when allowed and turns off the hire hint, which showHireHint turns on later.
 */
using UnityEngine;

public class EndScreen : GameScreen {
	public GameScreen chestScreen;
	/// <summary>
	/// The values of init in its order: score, best score, coins, level, start score, next score, chests.
	/// </summary>
	public TextMesh[] values;
	public TextMesh batteryText;
	public Transform progressBar;
	public GameObject continueButton;
	public GameObject hireHint;
	public GameObject upgradeHint;

	public void init(int endScr, int bestScr, int coins, float progress, int startLevIndex,
	    int startScr, int nextScr, int chests, bool canContinue) {
		// progress is not among these because it scales the bar, so seven ints fill values 0 to 6.
		int[] shown = { endScr, bestScr, coins, startLevIndex, startScr, nextScr, chests };
		for (int a = 0; a < shown.Length; a++) {
			values[a].text = "" + shown[a];
		}
		progressBar.localScale.x = progress;
		continueButton.SetActive(canContinue);
		hireHint.SetActive(false);
	}

	public void showHireHint() {
		hireHint.SetActive(true);
	}

	public void updateBaterryForPlayer(ShopPlayer player, bool show, bool showUpgradeHint) {
		if (show) {
			batteryText.text = "" + player.battery;
		}
		upgradeHint.SetActive(showUpgradeHint);
	}
}
