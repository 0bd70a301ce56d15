/*
 * Exercises the GUI controller of a freshly built scene: screen switching and history, keyboard
 * focus, which overlay Escape closes first, the end screen and its hints, values written to texts
 * and bars, timed warnings, the treasure panel and the platform layout. Timed behaviour is checked
 * by stepping 0.02-second frames with Frames.run, and each key goes through Frames.press, one
 * frame per key.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GUIControllerTest {
	GUIController gui = Frames.start().gui;

	[Fact]
	public void screensSwitchAndGoBack() {
		Assert.Equal(GUIScreen.START, gui.getCurrentScreen());
		gui.showScreen(GUIScreen.SHOP);
		Assert.True(gui.shop.isVisible() && !gui.startScreen.isVisible());
		gui.showPrevScreen();
		Assert.Equal(GUIScreen.START, gui.getCurrentScreen());
		gui.hideCurrentScreen();
		Assert.Equal(GUIScreen.NONE, gui.getCurrentScreen());
	}

	[Fact]
	public void keysMoveTheFocusWrappingPressItsButtonAndGoBack() {
		// Up from the start screen's initial focus wraps round, and Return then opens options.
		Frames.press(KeyCode.UpArrow);
		Frames.press(KeyCode.Return);
		Assert.True(gui.options.isVisible());
		Frames.press(KeyCode.Escape);
		Frames.press(KeyCode.DownArrow);
		Frames.press(KeyCode.Return);
		Assert.Equal(GUIScreen.MAP, gui.getCurrentScreen());
		Assert.False(gui.options.isVisible());
		gui.showScreen(GUIScreen.SHOP);
		Assert.False(gui.hasNavigableScreen());
	}

	[Fact]
	public void theChestScreenThenMoreCoinsThenOptionsTakeTheKeysFirst() {
		gui.endScreen.chestScreen.show();
		gui.moreCoinsScreen.show();
		gui.options.show();
		// Although options was shown last, Escape closes the chest screen first, then the
		// more-coins screen.
		Frames.press(KeyCode.Escape);
		Assert.True(gui.moreCoinsScreen.isVisible() && !gui.endScreen.chestScreen.isVisible());
		Frames.press(KeyCode.Escape);
		Assert.True(gui.options.isVisible() && !gui.moreCoinsScreen.isVisible());
	}

	void showEnd() {
		gui.showEnd(120, 300, 15, 0.5f, 2, 100, 200, 1, true, false);
	}

	[Fact]
	public void theEndScreenIsFilledAndShowsLaterWithTheCheckpointSound() {
		StringWriter output = new StringWriter();
		// Sounds are written to the console, so its output is captured to see when the checkpoint
		// sound plays.
		Console.SetOut(output);
		showEnd();
		EndScreen end = gui.endScreen;
		Assert.Equal("120 1 3", end.values[0].text + " " + end.values[6].text + " " + end.batteryText.text);
		Assert.False(end.continueButton.activeSelf || end.hireHint.activeSelf);
		Assert.True(end.upgradeHint.activeSelf);
		// The end screen takes between 1.4 and 1.6 seconds to replace the start screen, and the
		// checkpoint sound comes later still, by 1.8 seconds.
		Frames.run(1.4f);
		Assert.Equal(GUIScreen.START, gui.getCurrentScreen());
		Frames.run(0.2f);
		Assert.Equal(GUIScreen.END_GAME, gui.getCurrentScreen());
		Assert.DoesNotContain("checkpoint", output.ToString());
		Frames.run(0.2f);
		Assert.Contains("Sound: checkpoint", output.ToString());
	}

	[Fact]
	public void theHireHintTakesTheUpgradeHintsPlaceEveryOtherTimeWithOneCharacter() {
		// With 30 coins the hire hint and the upgrade hint alternate on successive end screens,
		// until a second character is unlocked.
		PlayerVals.instance.totalCoins = 30;
		foreach (bool hire in new[] { true, false, true }) {
			showEnd();
			Assert.Equal(hire, gui.endScreen.hireHint.activeSelf);
			Assert.Equal(!hire, gui.endScreen.upgradeHint.activeSelf);
		}
		PlayerVals.instance.unlockedCharacters = 2;
		showEnd();
		Assert.False(gui.endScreen.hireHint.activeSelf);
	}

	[Fact]
	public void valuesReachTheScreen() {
		InGameScreen inGame = gui.inGameScreen;
		// With true the bar first shows 0.6 and reaches 0.5 within 0.2 seconds.
		gui.updateBar(0.5f, true);
		Assert.Equal(0.6f, inGame.bar.localScale.x, 3);
		Frames.run(0.2f);
		Assert.Equal(0.5f, inGame.bar.localScale.x);
		gui.updateScore(42);
		gui.showCoinsCollected(5, new Vector3(360, 640, 10));
		Assert.Equal("42 +5", inGame.scoreText.text + " " + inGame.collectedText.text);
		// The screen point (360, 640) at depth 10 maps to world (0, 0, 10) through the scene's GUI
		// camera.
		Assert.Equal(new Vector3(0, 0, 10), inGame.collectedText.transform.position);
		gui.updateCoinsMenu(7, 2, true);
		gui.updateCoinsGame(9);
		gui.updateLevelBar(0.25f, 4);
		Assert.Equal("7 2 9 4", gui.coinsMenu.coinsText.text + " " + gui.coinsMenu.dailyText.text + " " +
			gui.coinsGame.coinsText.text + " " + gui.startScreen.levelText.text);
		Assert.Equal(0.25f, gui.startScreen.levelBar.localScale.x);
		PlayerVals.instance.selectedCharacterId = 1;
		gui.updateBattery();
		Assert.Equal("5", gui.endScreen.batteryText.text);
	}

	[Fact]
	public void warningsAndMessagesShowThenHideThemselves() {
		gui.showWarning(WarningType.LOW_BATTERY, 0.5f, true);
		Assert.Equal(WarningType.LOW_BATTERY, gui.getCurrentWarning());
		Assert.Equal(Color.red, gui.warningScreen.text.color);
		// The warning lasts its 0.5 seconds and is gone after 0.6; the treasure message is still
		// visible at 1.9 seconds and hidden by 2.1.
		Frames.run(0.6f);
		Assert.Equal(WarningType.NONE, gui.getCurrentWarning());
		gui.showTreasureInfo(1, 2);
		Assert.Equal("New chest!", gui.warningScreen.text.text);
		Frames.run(1.9f);
		Assert.True(gui.warningScreen.isVisible());
		Frames.run(0.2f);
		Assert.False(gui.warningScreen.isVisible());
	}

	[Fact]
	public void aTreasureShowsItsInfoInPlaceOfTheLogo() {
		gui.updateForTreasure(new GameObject("Tower").AddComponent<TreasureBuilding>());
		Assert.Equal("Tower", gui.treasureInfo.nameText.text);
		Assert.False(gui.startScreen.logo.activeSelf);
		// Passing null hides the treasure panel and brings the logo back.
		gui.updateForTreasure(null);
		Assert.False(gui.treasureInfo.isVisible());
		Assert.True(gui.startScreen.logo.activeSelf);
	}

	[Fact]
	public void theLayoutFitsThePlatformAndTheNotchAndOverlaysShowAndHide() {
		Assert.True(gui.androidElements[0].activeSelf && !gui.iosElements[0].activeSelf);
		gui.positionElements(true);
		Vector3 placed = gui.guiCamera.ScreenToWorldPoint(new Vector3(360, 1200, 10));
		// With true, the coins menu sits 0.4 units below the world point of screen position (360,
		// 1200).
		Assert.Equal(placed + Vector3.down * 0.4f, gui.coinsMenu.transform.position);
		gui.showBlack(true, true);
		Assert.Equal(Color.black, gui.blackPanel.GetComponent<PackedSprite>().color);
		gui.showBlack(false, false);
		Assert.False(gui.blackPanel.gameObject.activeSelf);
		gui.showUpgradeInfo();
		Assert.True(gui.isUpgradeInfoVisible());
	}
}
