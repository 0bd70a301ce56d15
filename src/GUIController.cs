/*
 * Acts as the hub for the game's GUI: it keeps the screen references and forwards score, coin,
 * warning, treasure and battery updates to them. The active screen is tracked as a GUIScreen value
 * used to index screens, with prevScreen recording the one shown before, so showScreen hides the
 * outgoing screen and showPrevScreen returns to it. Focus, press and back input goes first to the
 * chest screen, then the more-coins screen, then options, and only then to the current screen.
 * showEnd fills the end screen, decides on the hire hint, then after 1.5 seconds shows it and 0.2
 * seconds later plays a sound. init expects the screen references to be set and also toggles
 * platform-specific objects.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GameToolkit.Localization;

public class GUIController : MonoBehaviour {
	public static int GUI_LAYER = 12;
	public static int GUI_MASKED = 19;
	
	public InGameScreen inGameScreen;
	public CoinsBar coinsMenu;
	public CoinsBar coinsGame;
	public EndScreen endScreen;
	public StartScreen startScreen;
	public MapScreen mapScreen;
	public WarningScreen warningScreen;
	public ShopScreen shop;
	public TreasureInfoScreen treasureInfo;
	public HowToPlayScreen howToPlay;
	
	public GameScreen[] screens;

	protected GUIScreen currentScreenType;
	protected GUIScreen prevScreen;
	
	public Camera guiCamera;
	public Camera[] guiCameras;
	public UIPanel blackPanel;

	public GameObject dailyIncomePrefab;
	
	public Material grayScaleMaterial;
	public Material blackMaterial;

	public GameObject flyingCoinPrefab;
	public int hireShown;

	public void init() {
		mapScreen.init();
		shop.init(PlayerVals.instance.getSelectedCharacterId(), GameEngine.instance.playerPrefabs);

		startScreen.updateForTreasure(null);
		setPlatformElements();
	}

	public GameObject[] toMoveDown;
	public GameObject[] toMoveUp;
	public float topDelta = 0.4f;
	public float bottomDelta = 0.3f;

	protected void setPlatformElements() {
		// Fixed to true, so iOS objects are always deactivated and Android objects always
		// activated.
		bool android = true;
		
		for (int a = 0; a < iosElements.Length; a++) {
			iosElements[a].SetActive(!android);
		}
		
		for (int a = 0; a < androidElements.Length; a++) {
			androidElements[a].SetActive(android);
		}
	}
	public MoreCoinsScreen moreCoinsScreen;
	public OptionsScreen options;
	public Transform noAdsBut;	

	public bool isUpgradeInfoVisible() {
		return upgradeInfo != null && upgradeInfo.isVisible();
	}
	
	public void hideUpgradeInfo() {
		if (upgradeInfo != null) {
			upgradeInfo.hide();
		}
	}
	
	public void showUpgradeInfo() {
		if (upgradeInfo != null) {
			upgradeInfo.show();
		}
	}

	public void positionElements(bool iphonex) {
		EZScreenPlacement[] pScripts = transform.GetComponentsInChildren<EZScreenPlacement>();
		// Every child placement is recomputed first, so the offsets below apply on top of a fresh
		// layout.
		foreach(EZScreenPlacement item in pScripts) {
			item.PositionOnScreen();
		}

		if (iphonex) {
			for (int a = 0; a < toMoveDown.Length; a++) {
				// With iphonex set, top elements move down 0.4 units, bottom elements up 0.3, and
				// the no-ads button down one unit.
				toMoveDown[a].transform.position += Vector3.down * topDelta;
			}
			
			for (int a = 0; a < toMoveUp.Length; a++) {
				toMoveUp[a].transform.position += Vector3.up * bottomDelta;
			}
			noAdsBut.transform.position -= Vector3.up * 1.0f;
		}
	}
	
	public void showTreasureInfo(TreasureBuilding build) {
		// Contents are refreshed every call, even when the panel is already visible.
		treasureInfo.init(build);
		
		if (!treasureInfo.isVisible()) {
			treasureInfo.show();
		}
		
		startScreen.hideLogo();
	}
	
	public void hideTreasureInfo() {
		if (treasureInfo.isVisible()) {
			treasureInfo.hide();
		}
	}
	
	public void updateBar(float val, bool punch = false) {
		inGameScreen.updateBar(val);
		
		if (punch) {
			inGameScreen.punchBar();
		}
	}

	public void showWarning(WarningType type, float time, bool red = false) {
		warningScreen.showWarning(type, time, red);
	}
	
	public WarningType getCurrentWarning() {
		return warningScreen.currentType;
	}
	
	public void hideWarning() {
		warningScreen.hide();
	}
	
	public void showCoinsCollected(int coins, Vector3 screenSpace) {
		inGameScreen.showCollected(coins, screenSpace, guiCamera);
	}
	
	public void updateCoinsMenu(int g, int daily, bool bring) {
		coinsMenu.updateValue(g, daily, bring);
	}

	public void updateCoinsGame(int g, bool bring = false) {
		coinsGame.updateValue(g, 0, bring);
	}

	public void updateScore(int scr) {
		inGameScreen.updateScore(scr);
	}
	
	public void showScreen(GUIScreen screen) {
		// Re-showing the current screen skips hiding and leaves prevScreen unchanged, but still
		// calls show.
		if (currentScreenType != screen) {
			if (currentScreenType != GUIScreen.NONE) {
				screens[(int)currentScreenType].hide();
			}
			// Records the outgoing screen before currentScreenType is replaced; coming from NONE
			// records NONE.
			setPrevScreen();
		}
		currentScreenType = screen;
		screens[(int)currentScreenType].show();
	}
	
	public void hideCurrentScreen() {
		// Slots with no screen are skipped, and then prevScreen is not updated; the current type
		// always ends as NONE.
		if (screens[(int)currentScreenType] != null) {
			screens[(int)currentScreenType].hide();
			setPrevScreen();
		}
		currentScreenType = GUIScreen.NONE;
	}
	
	public void showBlack(bool immediatelly, bool show) {
		if (show) {
			blackPanel.BringIn();	
			
			// BringIn animates the panel; the immediate path sets it fully black at once.
			if (immediatelly) {
				PackedSprite p = blackPanel.GetComponent<PackedSprite>();
				p.SetColor(Color.black);
			}
		} else {
			blackPanel.Dismiss();	
		}
	}
	
	protected void setPrevScreen() {
		prevScreen = currentScreenType;
	}
	
	public GUIScreen getCurrentScreen() {
		return currentScreenType;
	}
	
	/// <summary>
	/// Two calls in a row toggle between the same two screens, since each showScreen records the
	/// one it leaves.
	/// </summary>
	public void showPrevScreen() {
		showScreen (prevScreen);
	}

	public void updateLevelBar(float levelPro, int level) {
		startScreen.updateLevelBar(levelPro, level);
	}

	//---Messages
	public LocalizedText newChestLocal;
	public void showTreasureInfo(int treasureId, int number) {
		// Shows the localized new-chest text through the warning screen for two seconds.
		showMessage(newChestLocal.Value, 2.0f);
	}
	
	public void showMessage(string message, float time) {
		warningScreen.showText(message, time, false);
	}
	
	//---Messages

	public void updateForTreasure(TreasureBuilding tres) {
		startScreen.updateForTreasure(tres);
		
		if (tres != null) {
			// Showing treasure info also hides the start-screen logo; with no treasure the logo is
			// brought back.
			showTreasureInfo(tres);
		} else {
			hideTreasureInfo();
			startScreen.showLogo();
		}
	}

	//---Battery	
	public GameScreen pauseScreen;
	public GameScreen upgradeInfo;
	public GameObject[] iosElements;
	public GameObject[] androidElements;
	
	public void updateBattery() {
		shop.updateBattery();
		endScreen.updateBaterryForPlayer(
			GameEngine.instance.getCurrentPlayerData(), true, false);
	}
	
	public void showEnd(int endScr, int bestScr, int coins, float progress, 
	    int startLevIndex, int startScr, int nextScr, int chests,
	    bool showUpgradeHint, bool canContinue) {
		endScreen.init(endScr, bestScr, coins, progress, startLevIndex, startScr, 
		    nextScr, chests, canContinue);
		
		ShopPlayer data = GameEngine.instance.getCurrentPlayerData();
		//HERE WE CHECK IF WE SHOULD SHOW HIRE HINT
		if (GameEngine.instance.playerVals.getUnlockedCharactersNumber() < 2 && 
		    GameEngine.instance.playerVals.getTotalCoins() >= 30) {
			Debug.Log ("Check show hire: " + hireShown);
			// Shows on every other qualifying end: with hireShown 0 it shows and becomes 1; the
			// next qualifying end skips it and makes it 2.
			if (hireShown % 2 == 0) {
				endScreen.showHireHint();
				// The hire hint takes the place of the upgrade hint on that end screen.
				showUpgradeHint = false;
			}
			
			hireShown++;
		} 
		
		endScreen.updateBaterryForPlayer(data, true, showUpgradeHint);
		
		// The end screen appears 1.5 seconds later; its data is already set above.
		StartCoroutine(scheduledShowScreen(GUIScreen.END_GAME, 1.5f));
	}
	
	protected IEnumerator scheduledShowScreen(GUIScreen type, float t) {
		yield return new WaitForSeconds(t);
		showScreen(type);
		
		if (type == GUIScreen.END_GAME) {
			StartCoroutine(scheduledPlaySound(0.2f));
		}
	}
	
	private IEnumerator scheduledPlaySound(float time) {
		yield return new WaitForSeconds(time);
		SoundEngine.getInstance().playEnvironmentEffect(
			EnvironmentEffect.CHECKPOINT);
	}

	public bool hasNavigableScreen() {
		// True if the current screen is visible and navigable, or if the more-coins or options
		// overlay is visible.
		return (screens[(int)currentScreenType] != null && screens[(int)currentScreenType].isVisible() && 
		        screens[(int)currentScreenType].isNavigable()) || moreCoinsScreen.isVisible() ||
			options.isVisible();
	}
	
	public void handleFocus(Direction dir) {
		// The chest screen sits above all others, so it takes input first and stops further
		// routing.
		if (endScreen.chestScreen.isVisible()) {
			endScreen.chestScreen.handleFocus(dir);
			return;
		}
		
		if (moreCoinsScreen.isVisible()) {
			moreCoinsScreen.handleFocus(dir);
			return;
		}
		
		if (options.isVisible()) {
			options.handleFocus(dir);
			return;
		}
		
		// Reached only when no overlay is visible; the slot may be empty.
		if (screens[(int)currentScreenType] != null && screens[(int)currentScreenType].isVisible()) {
			screens[(int)currentScreenType].handleFocus(dir);
		}
	}
	
	public void handlePress() {
		// Same priority order as handleFocus: chest screen, more-coins, options, then the current
		// screen.
		if (endScreen.chestScreen.isVisible()) {
			endScreen.chestScreen.handlePress();
			return;
		}
		
		if (moreCoinsScreen.isVisible()) {
			moreCoinsScreen.handlePress();
			return;
		}
		
		if (options.isVisible()) {
			options.handlePress();
			return;
		}
		
		if (screens[(int)currentScreenType] != null && screens[(int)currentScreenType].isVisible()) {
			screens[(int)currentScreenType].handlePress();
		}
	}

	public void handleBack() {
		// Back follows the same priority order, so closing an overlay never reaches the screen
		// beneath it.
		if (endScreen.chestScreen.isVisible()) {
			endScreen.chestScreen.handleBack();
			return;
		}
		
		if (moreCoinsScreen.isVisible()) {
			moreCoinsScreen.handleBack();
			return;
		}
		
		if (options.isVisible()) {
			options.handleBack();
			return;
		}
		
		if (screens[(int)currentScreenType] != null && screens[(int)currentScreenType].isVisible()) {
			screens[(int)currentScreenType].handleBack();
		}
	}
}
