/*
 * An overlay that shows the given treasure building's name.
 */
using UnityEngine;

public class TreasureInfoScreen : GameScreen {
	public TextMesh nameText;

	public void init(TreasureBuilding build) {
		nameText.text = build.name;
	}
}
