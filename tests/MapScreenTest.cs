/*
 * Checks the map screen of a fresh scene: the objects under headParent for the selected character,
 * sign focus by keys, scrolling by mouse drag up to an upper limit, the return to the top when
 * another screen is shown, and a hint that appears after a delay and then switches state.
 */
using UnityEngine;
using Xunit;

public class MapScreenTest {
	GUIController gui = Frames.start().gui;

	[Fact]
	public void theMapShowsTheHeroFocusesScrollsAndGoesBackToItsStartOnHide() {
		MapScreen map = gui.mapScreen;
		Transform content = map.scrolled.transform;
		gui.showScreen(GUIScreen.MAP);
		PlayerVals.instance.selectedCharacterId = 1;
		map.show();
		Assert.True(map.additionalScreens[0].isVisible());
		// GetComponentsInChildren includes headParent itself, so the first name is its own.
		Assert.Equal("Head Climber Sign", string.Join(" ", System.Array.ConvertAll(map.headParent.GetComponentsInChildren<Transform>(), h => h.name)));

		Frames.press(KeyCode.UpArrow);
		Assert.Equal(Vector3.zero, map.focusedSign.transform.localPosition);
		Frames.press(KeyCode.DownArrow);
		Assert.Equal(new Vector3(-0.8f, -2, 0), map.focusedSign.transform.localPosition);
		Frames.run(0.4f);
		Assert.Equal(2, content.position.y);

		map.scrollToLocation(1, 1, true);
		Input.mouseButtons[0] = true;
		Frames.run(0.02f);
		Input.mousePosition.y = 128;
		Frames.run(0.02f);
		Assert.Equal(9, content.position.y, 3);
		Input.mousePosition.y = 1000;
		Frames.run(0.02f);
		Input.mouseButtons[0] = false;
		// Dragging far past the end stops the content at y 10.
		Assert.Equal(10, content.position.y);

		gui.showScreen(GUIScreen.START);
		Frames.run(0.4f);
		Assert.Equal(0, content.position.y);
	}

	[Fact]
	public void theCheaperHintAppearsAfterItsDelayAndSwitches() {
		gui.showScreen(GUIScreen.MAP);
		SwitchObject hint = gui.mapScreen.switchObj;
		gui.mapScreen.showCheaperHint(0.5f);
		Frames.run(0.4f);
		Assert.False(hint.gameObject.activeSelf);
		Frames.run(0.8f);
		Assert.True(hint.states[1].activeSelf && !hint.states[0].activeSelf);
		Frames.run(1.0f);
		Assert.True(hint.states[0].activeSelf && !hint.states[1].activeSelf);
	}
}
