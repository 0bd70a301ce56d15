/*
 * Map screen built on GameScreen: showing it sets up the map, opens the extra screens and places
 * the current player's hero sign, while hiding it scrolls back to the start and closes them. Focus
 * moves vertically; each focus change moves a marker beside the focused button and scrolls the map
 * to it. Update handles touch scrolling and the switch while the screen is visible.
 */
using UnityEngine;
using System.Collections;

public class MapScreen : GameScreen {
	public Map map;

	public ScrolledObject scrolled;

	public GameScreen[] additionalScreens;

	public SwitchObject switchObj;

	public Transform headParent;
	protected GameObject head;
	public GameObject focusedSign;
	protected float signDelta = 0.8f;

	public MapScreen() {
	}
	
	public void init() {
	}

	override protected void focusUp() {
		// Up stops at the first button instead of wrapping.
		if (currentFocusIndex > 0) {
			focusPrev();
		}
	}
	
	override protected void focusDown() {
		focusNext();
	}

	override protected void setFocus(int ind) {
		base.setFocus (ind);

		if (focusedSign != null) {
			// The marker sits signDelta units left of the button, and the map scrolls to that
			// button over 0.3 seconds.
			focusedSign.transform.position = focusedButtons[currentFocusIndex].transform.position + Vector3.left * signDelta;
			map.scrollToTransform(focusedButtons[currentFocusIndex].transform, 0.3f, false);
		}
	}

	public void initForPlayer(ShopPlayer pl) {
		if (head != null) {
			// Destroys the previous sign so only one hero sign is kept under headParent.
			Destroy(head);
		}

		head = Instantiate(pl.heroSign, headParent.position, Quaternion.identity) as GameObject;
		head.transform.parent = headParent;
	}

	public void showCheaperHint(float time) {
		StartCoroutine(scheduledShowSwitch(time));
	}
	
	private IEnumerator scheduledShowSwitch(float time) {
		yield return new WaitForSeconds(time);
		switchObj.show();
	}
	
	public void scrollToLocation(int world, int check, bool immed) {
		map.scrollTo (world, check, immed);
	}

	public override void show() {
		// The map is set up before the base show.
		map.init();
		base.show();

		for (int a = 0; a < additionalScreens.Length; a++) {
			additionalScreens[a].show();
		}

		initForPlayer(GameEngine.instance.getCurrentPlayerData());
	}
	
	public override void hide() {
		base.hide();
	
		// Each hide resets the scroll to its minimum over 0.3 seconds.
		scrolled.scrollToMin(0.3f);

		for (int a = 0; a < additionalScreens.Length; a++) {
			additionalScreens[a].hide();
		}
		
		switchObj.hide();
	}

	private void Update() {
		if (isVisible()) {
			scrolled.handleTouch();

			// The switch is handled only while it is active in the hierarchy.
			if (switchObj.gameObject.activeInHierarchy) {
				switchObj.handleSwitch ();
			}
		}
	}
}
