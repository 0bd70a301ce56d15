/*
 * Base for the game's screens: show and hide toggle its object, and handleFocus, handlePress and
 * handleBack turn keys into focus moves and clicks. Up and left step focus back and down and right
 * forward, through overridable focusUp, focusDown and setFocus.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A screen of the GUI. Controller focus moves through focusedButtons, wrapping around; a screen with
/// none isn't navigable and ignores focus and press.
/// </summary>
public class GameScreen : MonoBehaviour {
	public Button[] focusedButtons = new Button[0];
	public Button backButton;
	protected int currentFocusIndex;

	public virtual void show() {
		gameObject.SetActive(true);
	}

	public virtual void hide() {
		gameObject.SetActive(false);
	}

	public bool isVisible() {
		return gameObject.activeSelf;
	}

	public bool isNavigable() {
		return focusedButtons.Length > 0;
	}

	public void handleFocus(Direction dir) {
		if (!isNavigable()) {
			return;
		}

		if (dir == Direction.UP || dir == Direction.LEFT) {
			focusUp();
		} else {
			focusDown();
		}
	}

	public void handlePress() {
		if (isNavigable()) {
			// currentFocusIndex starts at 0, so with no focus move this clicks the first button.
			focusedButtons[currentFocusIndex].onClick.Invoke();
		}
	}

	public void handleBack() {
		if (backButton != null) {
			backButton.onClick.Invoke();
		}
	}

	protected virtual void focusUp() {
		focusPrev();
	}

	protected virtual void focusDown() {
		focusNext();
	}

	protected void focusNext() {
		setFocus((currentFocusIndex + 1) % focusedButtons.Length);
	}

	protected void focusPrev() {
		// Adding the length keeps the sum non-negative: with 3 buttons, index 0 goes to (0 + 3 -
		// 1) % 3 = 2.
		setFocus((currentFocusIndex + focusedButtons.Length - 1) % focusedButtons.Length);
	}

	protected virtual void setFocus(int ind) {
		currentFocusIndex = ind;
	}
}
